// Stand-in for the obfuscator's runtime classes that the files call (the string decoder, its gate,
// the type-token resolver and the start-up hook). The encoded strings are not in these files and
// nothing is decoded: each hidden string reads as the marker "<hidden:N>".
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace ljd9ccZiPPtE95WMvZ
{
    public static class iYNmGyfCCcb1HjSuuc
    {
        /// <summary>The hidden string number <paramref name="n"/>, as a marker.</summary>
        public static string vEYNgLkMPu(int n)
        {
            return "<hidden:" + n + ">";
        }

        /// <summary>A check whose meaning is hidden with the strings: it answers false.</summary>
        public static bool zWhNugpynK(int n)
        {
            return false;
        }
    }
}

namespace faMwNwDgFwqWNbVbmt
{
    public static class DoCH9wCy480NDstlJT
    {
        /// <summary>The type of the calling assembly that the metadata token names.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RuntimeTypeHandle LHrqa26GnlSY8(int token)
        {
            return Assembly.GetCallingAssembly().ManifestModule.ResolveType(token).TypeHandle;
        }
    }
}

namespace fDd4S0xRj7NO6Wmoli
{
    public static class LSSoYywGEm33ojyEQc
    {
        /// <summary>The obfuscator's start-up hook: with nothing encoded, there is nothing to set up.</summary>
        public static void Ogsqa2nz0ateA()
        {
        }
    }
}
