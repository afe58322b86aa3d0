namespace RetailShop_POS.GernalClasses
{
    /// <summary>
    /// One caller-ID frame as the COMET box passes it on, one byte per slot: message type
    /// (0x80 multiple data, 0x04 single data), message length, the message, a checksum.
    /// A multiple-data message holds parameters (type, length, bytes); type 0x02 is the number.
    /// A single-data message holds 8 date/time digits and then the number.
    /// </summary>
    public class COMET_Data
    {
        private readonly int[] frame;

        public COMET_Data(int[] buffer)
        {
            frame = buffer;
        }

        /// <summary>The caller's number, or "" when the frame carries none.</summary>
        public string getCIDNumber()
        {
            int start = 0;
            while (start < frame.Length - 1 && frame[start] != 0x80 && frame[start] != 0x04)
            {
                start++;
            }
            if (start >= frame.Length - 1)
            {
                return "";
            }
            int end = System.Math.Min(start + 2 + frame[start + 1], frame.Length);
            if (frame[start] == 0x04)
            {
                return Text(start + 10, end);
            }
            for (int i = start + 2; i + 1 < end; i += 2 + frame[i + 1])
            {
                if (frame[i] == 0x02)
                {
                    return Text(i + 2, System.Math.Min(i + 2 + frame[i + 1], end));
                }
            }
            return "";
        }

        private string Text(int from, int to)
        {
            string text = "";
            for (int i = from; i < to; i++)
            {
                text += (char)frame[i];
            }
            return text;
        }
    }
}
