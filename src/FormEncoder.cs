/*
 * Serialises a list of key/value entries into a request body, choosing the format by EncodingMode.
 * It produces either an ampersand-joined string with URL-encoded values or a multipart form split
 * by a random 16-digit hex boundary, which Encode also hands back through its out parameter. Any
 * other mode returns null.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.Text;

internal static class FormEncoder
{
    public static string Encode(List<KeyValueEntry> parameters, EncodingMode contentType)
    {
        string boundary;
        return Encode(parameters, contentType, out boundary);
    }

    public static string Encode(List<KeyValueEntry> parameters, EncodingMode contentType, out string boundary)
    {
        // Left null unless the multipart branch runs, so an unmatched mode returns null for both
        // the body and the boundary.
        boundary = null;
        switch (contentType)
        {
            case EncodingMode.x_www_form_urlencoded:
                return BuildUrl(parameters);
            case EncodingMode.form_data:
                // The same string separates the parts in the body and goes back to the caller.
                boundary = CreateRandomHex(16);
                return BuildUploadForm(parameters, boundary);

        }
        return null;
    }

    private static string BuildUrl(List<KeyValueEntry> parameters)
    {
        string postData = string.Empty;

        // An exception inside the loop returns the text built up to that point.
        try
        {
            bool first = true;

            foreach (KeyValueEntry parameter in parameters)
            {
                // Only values are URL-encoded and keys are copied as they are; entries a='x y' and
                // b='1' give 'a=x+y&b=1', with no ampersand before the first entry.
                if (first)
                    postData = parameter.GetKey() + "=" + HttpUtility.UrlEncode(parameter.GetValue());
                else
                {
                    postData += "&";
                    postData += parameter.GetKey();
                    postData += "=";
                    postData += HttpUtility.UrlEncode(parameter.GetValue());
                }

                first = false;

            }
        }
        catch (Exception)
        {

        }

        return postData;
    }

    private static string BuildUploadForm(List<KeyValueEntry> parameters, string boundary)
    {
        StringBuilder httpForm = new StringBuilder();

        // Encode always passes a generated boundary, so this fixed fallback applies only to a null
        // or empty argument.
        if (string.IsNullOrEmpty(boundary))
        {
            boundary = "AaB03x";
        }

        foreach (KeyValueEntry parameter in parameters)
        {
            httpForm.Append("--").AppendLine(boundary);

            // WithNote entries become file parts, with the note as the filename and the content
            // marked as UTF-8 HTML.
            if (parameter.GetKind() == EntryKind.WithNote)
            {
                httpForm.AppendLine(string.Format("Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"", parameter.GetKey(), parameter.GetNote()));
                httpForm.AppendLine("Content-Type: text/html; charset=utf-8");
                httpForm.AppendLine();
                httpForm.AppendLine(parameter.GetValue());
            }
            else
            {
                httpForm.AppendLine(string.Format("Content-Disposition: form-data; name=\"{0}\"", parameter.GetKey()));
                httpForm.AppendLine();
                httpForm.AppendLine(parameter.GetValue());
            }
        }
        // The closing delimiter is '--boundary--'; an empty list yields just this line.
        httpForm.Append("--").Append(boundary).AppendLine("--");

        return httpForm.ToString();

    }

    public static string CreateRandomHex(int length)
    {
        Random random = new Random();
        StringBuilder result = new StringBuilder();
        // Each step adds one lowercase hex digit from 0 to f, so the result has exactly length
        // characters, and none when length is zero or negative.
        for (int i = 0; i < length; i++)
        {
            int rand = random.Next(16);
            result.AppendFormat("{0:x}", rand);
        }

        return result.ToString();
    }
}
