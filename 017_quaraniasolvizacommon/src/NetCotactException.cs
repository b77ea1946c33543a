/*
 * Declares an exception type with no members of its own, only passing the usual constructors to
 * Exception.
 */
using System;

namespace quarania.solviza.common
{
    /// <summary>
    /// 仪器网络通信异常类
    /// </summary>
    public class NetCotactException : Exception
    {
        public NetCotactException() { }
        public NetCotactException(string message) : base(message) { }
        /// <summary>
        /// Keeps the causing exception as InnerException, so its details stay reachable.
        /// </summary>
        public NetCotactException(string message, Exception inner) : base(message, inner) { }
    }
}
