// Stand-in for the UnbiasedTime plug-in: the device clock, with no server to check it against.
using System;

public class UnbiasedTime
{
    public static UnbiasedTime Instance { get; } = new UnbiasedTime();
    public DateTime Now() => DateTime.Now;
}
