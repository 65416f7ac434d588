using System.IO;
using System.IO.MemoryMappedFiles;
using System.Runtime.InteropServices;

namespace MemoryMap
{
    // One memory map shared with the simulator, which writes it from another process.
    // It holds one T, laid out as Marshal lays out a sequential struct, and is backed by
    // a file in the temp folder named after the map (the class that declares T), because
    // Mono's named memory maps are seen only inside one process.
    public class MemoryMapData<T> where T : struct
    {
        // The values of the last read()
        public static T data;

        private static MemoryMappedFile file;
        private static MemoryMappedViewAccessor view;

        // Opens the map's file, creating it when the simulator hasn't yet.
        public static void openOrCreate()
        {
            FileStream stream = new FileStream(Path.Combine(Path.GetTempPath(), typeof(T).DeclaringType.Name),
                FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite | FileShare.Delete);
            stream.SetLength(Marshal.SizeOf(typeof(T)));
            file = MemoryMappedFile.CreateFromFile(stream, null, Marshal.SizeOf(typeof(T)),
                MemoryMappedFileAccess.ReadWrite, null, HandleInheritability.None, false);
        }

        // Makes the view on the map.
        public static void initialize()
        {
            view = file.CreateViewAccessor(0, Marshal.SizeOf(typeof(T)));
        }

        // Copies the current values of the map into data.
        public static void read()
        {
            byte[] bytes = new byte[Marshal.SizeOf(typeof(T))];
            view.ReadArray(0, bytes, 0, bytes.Length);
            GCHandle handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            data = (T)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(T));
            handle.Free();
        }

        // Copies data into the map, as the simulator does.
        public static void write()
        {
            byte[] bytes = new byte[Marshal.SizeOf(typeof(T))];
            GCHandle handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            Marshal.StructureToPtr(data, handle.AddrOfPinnedObject(), false);
            handle.Free();
            view.WriteArray(0, bytes, 0, bytes.Length);
            view.Flush();
        }
    }
}
