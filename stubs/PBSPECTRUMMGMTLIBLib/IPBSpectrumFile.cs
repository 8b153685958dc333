// Stand-in for the interop assembly of the instrument maker's spectrum-management library, which
// is neither in this tree nor served by a package registry. It holds only what the program calls:
// the spectrum's intensities, read through this interface from the spectrum COM object that an
// acquisition event delivers. The Guid is this stand-in's own; the stand-in instrument
// (stubs/ole32) answers it.
namespace PBSPECTRUMMGMTLIBLib
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("5C1D2E3F-4A5B-4C6D-8E7F-90A1B2C3D4E5"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPBSpectrumFile
    {
        /// <summary>
        /// Fills values with the first count intensities of the spectrum, one per bin.
        /// </summary>
        void GetYValues(int count, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] float[] values);
    }
}
