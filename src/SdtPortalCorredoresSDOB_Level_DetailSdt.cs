/*
 * Holds one string, gxTpr_Gxdynprop; the constructor ignores its context.
 */
using GeneXus.Application;

namespace GeneXus.Programs
{
	public class SdtPortalCorredoresSDOB_Level_DetailSdt
	{
		public SdtPortalCorredoresSDOB_Level_DetailSdt( IGxContext context )
		{
		}

		public string gxTpr_Gxdynprop ;
	}
}
