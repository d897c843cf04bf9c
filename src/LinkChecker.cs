using System;
using System.IO;
using System.Net;
using System.Threading;

internal sealed class LinkChecker
{
    private Uri address;

    private ManualResetEvent doneEvent;

    private bool isReachable = true;

    public LinkChecker(Uri address, ManualResetEvent doneEvent)
    {
        this.address = address;
        this.doneEvent = doneEvent;
    }

    public Uri GetAddress()
    {
        return this.address;
    }

    public bool GetIsReachable()
    {
        return this.isReachable;
    }

    public void SetIsReachable(bool value)
    {
        this.isReachable = value;
    }

    public void CheckAndSignal(object state)
    {
        this.SetIsReachable(this.CheckReachable());
        this.doneEvent.Set();
    }

    protected bool CheckReachable()
    {
        WebResponse response = null;
        try
        {
            if (this.GetAddress() != null)
            {
                if (this.GetAddress().Scheme.Equals(Uri.UriSchemeHttp) || this.GetAddress().Scheme.Equals(Uri.UriSchemeHttps))
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(this.GetAddress());
                    request.Method = "HEAD";
                    request.Timeout = 120000;
                    request.AllowAutoRedirect = true;
                    request.KeepAlive = false;
                    response = request.GetResponse();
                    HttpWebResponse httpResponse = (HttpWebResponse)response;
                    return (int)httpResponse.StatusCode < 300;
                }
                if (this.GetAddress().Scheme.Equals(Uri.UriSchemeFtp))
                {
                    FtpWebRequest request = (FtpWebRequest)WebRequest.Create(this.GetAddress());
                    request.Method = "PWD";
                    request.Timeout = 120000;
                    request.KeepAlive = false;
                    response = request.GetResponse();
                    FtpWebResponse ftpResponse = (FtpWebResponse)response;
                    return (int)ftpResponse.StatusCode < 300;
                }
                if (this.GetAddress().Scheme.Equals(Uri.UriSchemeFile))
                {
                    if (!File.Exists(this.GetAddress().LocalPath) && !Directory.Exists(this.GetAddress().LocalPath))
                    {
                        return false;
                    }
                    return true;
                }
            }
            return true;
        }
        catch (WebException)
        {
            return false;
        }
        catch (Exception)
        {
            return true;
        }
        finally
        {
            if (response != null)
            {
                response.Close();
            }
        }
    }

    public override string ToString()
    {
        return string.Format("{0} - {1}", this.GetAddress(), this.GetIsReachable());
    }
}
