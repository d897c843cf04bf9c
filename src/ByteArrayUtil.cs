using System;

internal static class ByteArrayUtil
{
    public static byte[] ToConcatenatedSignature(byte[] data)
    {
        DsaSignatureReader reader = new DsaSignatureReader(data);
        reader.method_9();
        byte[] buffer = reader.method_15();
        buffer = ToFixedLength(buffer, 20);
        byte[] buffer2 = reader.method_15();
        buffer2 = ToFixedLength(buffer2, 20);
        return Concat(new byte[][] { buffer, buffer2 });
    }

    private static byte[] ToFixedLength(byte[] data, int length)
    {
        byte[] buffer = PadLeft(TrimLeadingZeros(data), length);
        if (buffer.Length != length)
        {
            throw new Exception();
        }
        return buffer;
    }

    private static byte[] TrimLeadingZeros(byte[] data)
    {
        if (!IsNullOrEmpty(data) && !IsAllZero(data))
        {
            int index;
            byte[] sourceArray = Copy(data);
            for (index = 0; index < sourceArray.Length; index++)
            {
                if (sourceArray[index] != 0)
                {
                    break;
                }
            }
            if (index == sourceArray.Length)
            {
                return data;
            }
            byte[] destinationArray = new byte[sourceArray.Length - index];
            Array.Copy(sourceArray, index, destinationArray, 0, destinationArray.Length);
            return destinationArray;
        }
        return new byte[0];
    }

    private static byte[] PadLeft(byte[] data, int length)
    {
        if (data.Length >= length)
        {
            return data;
        }
        byte[] destinationArray = new byte[length];
        for (int i = 0; i < destinationArray.Length; i++)
        {
            destinationArray[i] = 0;
        }
        Array.Copy(data, 0, destinationArray, length - data.Length, data.Length);
        return destinationArray;
    }

    private static byte[] Concat(byte[][] arrays)
    {
        if (IsNullOrEmpty(arrays))
        {
            return new byte[0];
        }
        int length = 0;
        foreach (byte[] buffer in arrays)
        {
            if (buffer != null)
            {
                length += buffer.Length;
            }
        }
        byte[] destinationArray = new byte[length];
        int destinationIndex = 0;
        foreach (byte[] buffer2 in arrays)
        {
            if (buffer2 != null)
            {
                Array.Copy(buffer2, 0, destinationArray, destinationIndex, buffer2.Length);
                destinationIndex += buffer2.Length;
            }
        }
        return destinationArray;
    }

    private static byte[] Copy(byte[] data)
    {
        if (IsNullOrEmpty(data))
        {
            return new byte[0];
        }
        byte[] destinationArray = new byte[data.Length];
        Array.Copy(data, destinationArray, data.Length);
        return destinationArray;
    }

    private static bool IsNullOrEmpty(byte[] data)
    {
        return (((data == null) || (data.Length == 0)) ? true : false);
    }

    private static bool IsNullOrEmpty(byte[][] arrays)
    {
        return (((arrays == null) || (arrays.Length == 0)) ? true : false);
    }

    private static bool IsAllZero(byte[] data)
    {
        if (IsNullOrEmpty(data))
        {
            return false;
        }
        bool flag = true;
        for (int i = 0; i < data.Length; i++)
        {
            if (data[i] != 0)
            {
                flag = false;
                break;
            }
        }
        return flag;
    }
}
