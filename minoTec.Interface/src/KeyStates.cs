using System;

namespace minoTec.Interface
{
    /// <summary>
    /// State of a key as GetKeyState reports it. Bit flags: a toggle key can be down and toggled.
    /// </summary>
    [Flags]
    public enum KeyStates
    {
        None = 0,
        Down = 1,
        Toggled = 2,
    }
}
