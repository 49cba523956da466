/*
 * Maps a four-byte device signature to a display name by comparing it with a fixed set of byte
 * patterns, and returns an empty string when nothing matches.
 */
namespace libObjects
{
    public static class ConvertSignaturePribor
    {
         public static string ConvertSignatureToNamePribor(byte[] bSignature)
        {
            string Name = "";

            // Any array length other than 4 returns "" before indexing, so a short array never
            // throws. A null array still throws here.
            if(bSignature.Length != 4)
            {
                return "";
            }
            // Every known pattern needs bytes 2 and 3 to be zero, so a signature that differs only
            // there still gives "".
            if((bSignature[0] == 103) && (bSignature[1] == 131) && (bSignature[2] == 0) && (bSignature[3] == 0))
            {
                Name = "Гранит 3";
            }
            else if ((bSignature[0] == 103) && (bSignature[1] == 133) && (bSignature[2] == 0) && (bSignature[3] == 0))
            {
                Name = "Гранит 5";
            }
            else if ((bSignature[0] == 103) && (bSignature[1] == 136) && (bSignature[2] == 0) && (bSignature[3] == 0))
            {
                Name = "Гранит 8";
            }
            else if ((bSignature[0] == 103) && (bSignature[1] == 140) && (bSignature[2] == 0) && (bSignature[3] == 0))
            {
                Name = "Гранит 12";
            }
            else if ((bSignature[0] == 104) && (bSignature[1] == 12) && (bSignature[2] == 0) && (bSignature[3] == 0))
            {
                Name = "Галактика 12";
            }
            else 
            {
                // Неизвестный прибор - пустая строка
                Name = "";
            }
            return Name;
        }

    }
}
