/*
 * Wraps a single Boolean in a class with a settable property.
 */
using System;

namespace libObjects
{
    public class MyBool
    {
        public Boolean flag { get; set; }
    }
}
