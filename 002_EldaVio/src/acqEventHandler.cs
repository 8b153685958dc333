using System;
using IRCLib;
using PBSPECTRUMMGMTLIBLib;
using System.Runtime.InteropServices;

namespace EldaVio
{
	public class acqEventHandler: IPBAcquisitionEvents {

		public void AcquisitionInhibitionChanged(InhibitionStatusEnum para1)
		{
		}

		public void AcquisitionSequenceComplete(int para1, uint para2)
		{
		    Console.WriteLine("Sequence finished "+para1+" "+para2);
		}

		public void AcquisitionSequenceStarted(int para1)
		{
		}

		public void SpectrumAcquisitionUpdate(IPBSpectrum pSpectrum)
		{
            // Each spectrum COM object is released at once so references don't accumulate during a
            // long grid scan.
            Marshal.ReleaseComObject(pSpectrum);
		}

		public void SpectrumAcquisitionComplete(int para1, IPBSpectrum pSpectrum)
		{
		}

	}
}
