/*
 * Runs a raster scan over the sample plate: it moves to each grid point, acquires a spectrum there
 * and appends it to an image file. Control loops through instrument events: MovePos requests a
 * move, the motion-complete handler calls StartAcq, and the sequence-complete handler calls
 * MovePos again until the final point. The static fields are shared with both handler classes, and
 * InitInstr must run before StartImage.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Management;
using IRCLib;
using PBSPECTRUMMGMTLIBLib;

namespace EldaVio
{
	public class IRC {

		public static PBMALDIInstrumentClass Instr;
		public static IPBSpectrumFile pSF;
		public static IPBAcquisitionEvents AcqEvent;
		public static IPBSamplePlatePositionControlEvents PosEvent;

		public static FileStream fsImage;
		public static BinaryWriter bwImage;
		public static string ImageFile;
		public static int xp, yp, xc, yc;
		public static double xstart, ystart, xdist, ydist;
		public static double xpos, ypos;
		public static double CurXPos, CurYPos;
		public static bool Running = false;
		public static bool Finished =false;
		public static bool AcqTrigger = false;
		public static bool PosTrigger = false;
		public static bool AcqStop = false;
		public static bool mp = false;
		public static bool mpFocus = false;
		public static bool mpRandom = false;
		public static int xmp, ymp, xmc, ymc;
		public static double xmdist, ymdist;
		private static uint acqCookie, posCookie;
		public static DateTime AcqStartTime;
		public static TimeSpan AcqDiffTime;
		public static string macAdr;
		public static ulong macVal;
		public static float[] mpAvg;
		public static Timer UpdateTimer;
		public static int TimerTicks;

		public static void StartImage()
		{
            AcqStartTime = DateTime.Now;
			// Append mode adds to an existing .img file rather than replacing it, and the writer
			// stays open until StopImage.
			fsImage = new FileStream(ImageFile + ".img", FileMode.Append, FileAccess.Write);
			bwImage = new BinaryWriter(fsImage);
			Running = true;
			MovePos();
		}

		public static void StopImage()
		{
			Running = false;
			Finished = true;
			bwImage.Close();
			fsImage.Close();
		}

		public static void InitInstr()
		{
			Instr = new IRCLib.PBMALDIInstrumentClass();
			AcqTrigger = false;
			PosTrigger = false;
            AcqStop = false;

			AcqEvent = new acqEventHandler();
			PosEvent = new posEventHandler();

			// The cookies are kept so ReleaseInstr can unsubscribe these same handlers.
			Instr.SubscribeToAcquisitionEvents(AcqEvent, out acqCookie);
			Instr.SubscribeToSamplePlatePositionControlEvents(PosEvent, out posCookie);

			UpdateTimer = new Timer();
			UpdateTimer.Interval = 1000;
			UpdateTimer.Tick += new EventHandler(UpdateTimer_Tick);
			UpdateTimer.Start();
		}

		public static void ReleaseInstr()
		{
			Instr.UnsubscribeFromAcquisitionEvents(acqCookie);
			Instr.UnsubscribeFromSamplePlatePositionControlEvents(posCookie);
			AcqEvent = null;
			PosEvent = null;

		}

		public static void MovePos()
		{
            if (AcqStop)
            {
                StopImage();
                Console.WriteLine("Acquisition aborted on user request");
                return;
            }
			// This is checked before advancing, so the start time resets while the current point
			// is still the first one.
			if (xc == 1 & yc == 1)
			{
			    AcqStartTime = DateTime.Now;
			}
			AcqDiffTime = DateTime.Now - AcqStartTime;

			// Points go x-fastest: with xp=3, (3,1) is followed by (1,2), and reaching (xp,yp)
			// ends the scan without a move.
			if (xc == xp)
			{
				if (yc == yp)
				{
					StopImage();
					return;
				}
				else
				{
					xc = 1;
					yc++;
				}
			}
			else
			{
				xc++;
			}

			// Indices are 1-based: xstart=10, xdist=0.5 and xc=3 give xpos=11.
			xpos = xstart + (xc - 1)*xdist;
			ypos = ystart + (yc - 1)*ydist;

			// This is set before the move so the motion-complete handler knows to start an
			// acquisition.
			PosTrigger = true;
			Instr.MoveSamplePlateAbsolute(xpos, ypos, 0);
		}

		public static void StartAcq()
		{
			AcqTrigger = true;
			TimerTicks = 0;
			IPBParameterSet parameters = null;
			Instr.StartAcquisitionSequence(null, out parameters);
		}

		private static void UpdateTimer_Tick(object sender, EventArgs e)
		{
			TimerTicks++;
			// An acquisition still pending after five one-second ticks is stopped and restarted,
			// which also resets the tick count.
			if(AcqTrigger && TimerTicks > 4){
			    Instr.StopAcquisitionSequence();
			    StartAcq();
		    }
		}

	}
}
