/*
 * Handles acquisition events for the scan: each completed spectrum's intensities are appended to
 * the open image writer, and a finished sequence clears the pending flag and moves on to the next
 * grid point.
 */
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
		    IRC.AcqTrigger = false;
		    IRC.MovePos();
		}

		public void AcquisitionSequenceStarted(int para1)
		{
		}

		public void SpectrumAcquisitionUpdate(IPBSpectrum pSpectrum)
		{
            Marshal.ReleaseComObject(pSpectrum);
		}

		public void SpectrumAcquisitionComplete(int para1, IPBSpectrum pSpectrum)
		{
		    double startMass, endMass, binSize;
		    int binCount, numAccum, numShots;
		    pSpectrum.GetStatistics(null, out startMass, out endMass, out binSize, out binCount, out numAccum, out numShots);
		    // GetStatistics supplies binCount, which sizes the array that is then filled through
		    // the spectrum's file interface.
		    IRC.pSF = (IPBSpectrumFile)pSpectrum;
		    float[] intensities = new float[binCount];
		    IRC.pSF.GetYValues(binCount, intensities);
		    // One spectrum per grid point, appended in scan order as 32-bit floats.
		    foreach (float intensity in intensities)
		    {
		        IRC.bwImage.Write(intensity);
		    }
		    // The spectrum is released after writing, as in the update handler.
		    Marshal.ReleaseComObject(pSpectrum);
		}

	}
}
