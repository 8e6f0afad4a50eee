/*
 * Debug levels counting from LEVEL1 = 1, and message locations, both cast to int for LogDebugMsg.
 */
using System;

namespace LogFrmWork
{
    public enum MsgLevelEnum { LEVEL1 = 1, LEVEL2, LEVEL3, LEVEL4 }

    public enum MsgLocationEnum { ACOREMSG, ACOREDBGINFO, ACOREDBGERR }
}
