/*
 * Abstract serialisable base whose subclasses implement GetBytes, which returns a byte array, and
 * FillObject, which takes one; both also receive a Pribor.
 */
using System;
using libObjects;

namespace libObjects
{
    [Serializable]
    public abstract class ObjBlock
    {
        public abstract byte[] GetBytes(byte[] b, Pribor pribor);
        public abstract void FillObject(byte[] b, Pribor pribor);
    }
}
