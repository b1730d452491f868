/*
 * Marker attribute whose only behavior is a fixed display text from ToString.
 */
using System;

namespace PelsaTec.Oracle.Framework
{
    public class IsOptionalAttribute : Attribute
    {
        public override string ToString()
        {
            return "Is Optional";
        }
    }
}
