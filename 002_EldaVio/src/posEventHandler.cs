/*
 * Records each reported plate position, and starts the acquisition at the new point only when the
 * scan requested the move.
 */
using IRCLib;

namespace EldaVio
{
	public class posEventHandler : IPBSamplePlatePositionControlEvents {

		public void SamplePlateMotionComplete(int i, double x, double y)
		{
			IRC.CurXPos = x;
			IRC.CurYPos = y;

			if (!IRC.PosTrigger)
			{
				return;
			}

			IRC.PosTrigger = false;
			IRC.StartAcq();
		}

		public void SamplePlatePositionControlInhibitionChanged(InhibitionStatusEnum hello)
		{
		}

	}
}
