/*
 * Wraps a SdtPortalCorredoresSDOB_Level_DetailSdt for data-contract serialization, with reads and
 * writes going straight to the wrapped object. Only gxTpr_Gxdynprop is a data member, so the JSON
 * is {"gxdynprop":...} and the sdt property is never serialized.
 */
using System.Runtime.Serialization;
using GeneXus.Application;

namespace GeneXus.Programs
{
	[DataContract]
	public class SdtPortalCorredoresSDOB_Level_DetailSdt_RESTInterface
	{
		/// <summary>
		/// The parameterless constructor gives the serializer a fresh wrapped object to fill.
		/// </summary>
		public SdtPortalCorredoresSDOB_Level_DetailSdt_RESTInterface( ) : this(new SdtPortalCorredoresSDOB_Level_DetailSdt(new GxContext()))
		{
		}

		public SdtPortalCorredoresSDOB_Level_DetailSdt_RESTInterface( SdtPortalCorredoresSDOB_Level_DetailSdt psdt )
		{
			sdt = psdt;
		}

		public SdtPortalCorredoresSDOB_Level_DetailSdt sdt { get; set; }

		[DataMember(Name = "gxdynprop")]
		public string gxTpr_Gxdynprop
		{
			get { return sdt.gxTpr_Gxdynprop; }
			set { sdt.gxTpr_Gxdynprop = value; }
		}
	}
}
