/*
 * Plain records for parsed flash-session data: a session owns lists of security entries,
 * data-block references and TSDG items, while segments and identification values stand alone.
 */
using System.Collections.Generic;
using odxLib;
using odxLib.Enumerations;
using LiquidTechnologies.Runtime;
using System.IO.Compression;

namespace NormeRen
{
    public partial class uLoadDiagLayerContainer
    {
    }

	public class TSecurityInto
	{
		public ESESSION_SUB_ELEM_TYPE FType;
		public string FName;

		public TSecurityInto()
		{
		}
	}

	public class TSecurity
	{
		public TSecurityInto FSecurityMethod;
		public TSecurityInto FFWSigNature;
		public TSecurityInto FCheckSum;
		public TSecurityInto FValidityFor;

		public TSecurity()
		{
			// All four entries are created here, so callers can set FType and FName without a null
			// check.
			FSecurityMethod = new TSecurityInto();
			FFWSigNature = new TSecurityInto();
			FCheckSum = new TSecurityInto();
			FValidityFor = new TSecurityInto();
		}
	}

	public class TSession
	{
		public string FID;
		public string FShortName;
		public string FLongName;
		public List<TSecurity> FSecurities;
		public List<string> FDataBlockRefs;
		public List<TSDG> FSDGs;

		public TSession()
		{
			// Lists start empty rather than null, so a session with no entries can still be
			// iterated.
			FSecurities = new List<TSecurity>();
			FDataBlockRefs = new List<string>();
			FSDGs = new List<TSDG>();
		}
	}

	public class TSegment
	{
		public string FID;
		public string FShortName;
		public string FLongName;
		/// <summary>
		/// With no constructor, the address and size start at zero and the strings at null until
		/// assigned.
		/// </summary>
		public ulong FSouceStartAddress;
		public int FUncompressedSize;
	}

	public class TOwnIndent
	{
		public string FID;
		public string FShortName;
		public string FLongName;
		public EIDENT_VALUE_TYPE FIdentValue_Type;
		public string FIdentValue_Name;
	}
}
