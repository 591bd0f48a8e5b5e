/*
 * Declares one contract: implementers return a string through a parameterless method.
 */
using System;

namespace CommonLibrary
{
    public interface IOmniaObject
    {
        String GetDescription();
    }
}
