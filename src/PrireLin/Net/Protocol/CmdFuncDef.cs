/*
 * Declares two delegate types, each receiving a single integer code and returning nothing.
 */
using System;

namespace PrireLin.Net.Protocol
{
    public delegate void CmdHandler(int code);

    public delegate void PtAction(int errCode);

}
