/*
 * Exception type that carries only a caller-supplied message and no extra data.
 */
using System;


namespace PelsaTec.Oracle.Framework
{
    public class MarketHaltedException : Exception
    {
        public MarketHaltedException(string message) : base(message)
        {
        }
    }
}
