/*
 * Pairs a key identifier byte array with an integer key type. The parameterless constructor gives
 * an empty array and type 0.
 */
namespace libObjects
{
    public class KeyObject
    {
        //ID
        public byte[] bKey { get; set; }
        //Тип 0-пользователя 1-установщика
        public int typeKey { get; set; }

        public KeyObject()
        {
            bKey = new byte[0];
            typeKey = 0;
        }

        public KeyObject(byte[] bKey,int typeKey)
        {
            // The array is stored by reference rather than copied.
            this.bKey = bKey;
            this.typeKey = typeKey;
        }


    }
}
