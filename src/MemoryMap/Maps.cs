/*
 * Declares the five memory maps that the instrument reads. Each map is a MemoryMapData over a
 * sequential struct, so the order of the fields fixes each value's byte offset. That order has to
 * match what the simulator writes. With eight-byte doubles, AcfSystemsData's map is 32 bytes and
 * Battery2PowerOn sits at offset 16.
 */
using System.Runtime.InteropServices;

namespace MemoryMap
{
    // The simulator values that the annunciator reads, one class a memory map.

    public sealed class EnviroData : MemoryMapData<EnviroData.Values>
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct Values
        {
            public double IsDark;
        }
    }

    public sealed class AcfSystemsData : MemoryMapData<AcfSystemsData.Values>
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct Values
        {
            public double Suction1;
            public double Suction2;
            /// <summary>
            /// These flags are doubles. The tests write 1 for on and 0 for off, and every light
            /// stays dark while both flags are 0.
            /// </summary>
            public double Battery1PowerOn;
            public double Battery2PowerOn;
        }
    }

    public sealed class FuelData : MemoryMapData<FuelData.Values>
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct Values
        {
            public double FuelQty1;
            public double FuelQty2;
        }
    }

    public sealed class AnnunciatorData : MemoryMapData<AnnunciatorData.Values>
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct Values
        {
            /// <summary>
            /// In signal mode, CWL1 to CWL9 drive the nine lights one to one, in the order
            /// Panel.Lights lists them.
            /// </summary>
            public double CWL1;
            public double CWL2;
            public double CWL3;
            public double CWL4;
            public double CWL5;
            public double CWL6;
            public double CWL7;
            public double CWL8;
            public double CWL9;
            public double LowVoltage;
            public double Engine1OilPressLow;
            public double AutoPilotTrimFail;
        }
    }

    public sealed class MiscData : MemoryMapData<MiscData.Values>
    {
        /// <summary>
        /// With ByValTStr, the 32 bytes include the terminating null, so a name keeps at most 31
        /// characters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct Values
        {
            // The simulator's name in 32 bytes of ASCII
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string Simulator;
        }
    }
}
