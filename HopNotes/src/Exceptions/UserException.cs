/*
 * Exception type that carries at most a message and no other state.
 */
using System;
using System.Runtime.Serialization;

namespace HopNotes.Exceptions
{
    public class UserException : Exception, ISerializable
    {

        public UserException() : base() { }

        public UserException(string message) : base(message) { }

    }
}
