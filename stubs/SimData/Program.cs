// Stand-in for the simulator's side of the memory maps. It takes Name=Value arguments,
// e.g. "Battery1PowerOn=1 FuelQty1=2.5 Simulator=Condor", sets each named field in the map
// that holds it, keeps the values already there, and writes the maps through the program's
// own MemoryMap classes. An unknown name or a value that doesn't parse writes nothing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using MemoryMap;

internal static class Program
{
    private const BindingFlags Statics = BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy;

    private static int Main(string[] args)
    {
        Type[] maps = { typeof(EnviroData), typeof(AcfSystemsData), typeof(FuelData), typeof(AnnunciatorData), typeof(MiscData) };
        Dictionary<Type, object> values = new Dictionary<Type, object>();
        foreach (Type map in maps)
        {
            map.GetMethod("openOrCreate", Statics).Invoke(null, null);
            map.GetMethod("initialize", Statics).Invoke(null, null);
            map.GetMethod("read", Statics).Invoke(null, null);
            values[map] = map.GetField("data", Statics).GetValue(null);
        }

        HashSet<Type> changed = new HashSet<Type>();
        foreach (string arg in args)
        {
            string[] pair = arg.Split(new[] { '=' }, 2);
            Type map = maps.FirstOrDefault(type => values[type].GetType().GetField(pair[0]) != null);
            if (map == null || pair.Length < 2)
            {
                Console.Error.WriteLine("Not Name=Value with a name that a map holds: " + arg);
                return 1;
            }

            FieldInfo field = values[map].GetType().GetField(pair[0]);
            double number;
            if (field.FieldType == typeof(double) && !double.TryParse(pair[1], NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                Console.Error.WriteLine("Not a number: " + arg);
                return 1;
            }
            field.SetValue(values[map], Convert.ChangeType(pair[1], field.FieldType, CultureInfo.InvariantCulture));
            changed.Add(map);
        }

        foreach (Type map in changed)
        {
            map.GetField("data", Statics).SetValue(null, values[map]);
            map.GetMethod("write", Statics).Invoke(null, null);
        }
        return 0;
    }
}
