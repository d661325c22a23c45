using System;
using odxLib;
using odxLib.CEDA_ODXTYPES;
using LiquidTechnologies.Runtime;

namespace NormeRen
{
	public partial class uLoadDiagLayerContainer
	{
		/// <summary>
		/// Copies one ODX parameter into ATpdObj. The branch is picked by the parameter's runtime
		/// class name, and any kind not listed below throws. ATpdObj.FCodedType and ATpdObj.FDOPRef
		/// must already exist, because fields are written into them and they are never replaced.
		/// </summary>
		public static void LoadParams(TDiagPara ATpdObj, IPARAM AParam)
		{
			// The shared fields are filled before the switch. Each case then writes the same
			// values again from its typed cast.
			ATpdObj.FSemantic = AParam.SEMANTIC;
			ATpdObj.FShortName = AParam.SHORT_NAME;
			if (AParam.LONG_NAME != null)
			{
				ATpdObj.FLongName = AParam.LONG_NAME.Value;
			}
			else
			{
				ATpdObj.FLongName = "";
			}
			// FID is cleared here, so only LENGTH_KEY and TABLE_KEY leave with a non-empty ID.
			ATpdObj.FID = "";
			Type type = AParam.GetType();
			// Only the short class name is matched, without the namespace. A subclass with any
			// other name falls through to the exception, even if it derives from a listed kind.
			switch (type.Name)
			{
				case "CODED_CONST":
				{
					CODED_CONST coded_CONST = (CODED_CONST)AParam;
					ATpdObj.FXSIType = TPARATYPE.CODED_CONST;
					ATpdObj.FShortName = coded_CONST.SHORT_NAME;
					if (coded_CONST.LONG_NAME != null)
					{
						ATpdObj.FLongName = coded_CONST.LONG_NAME.Value;
					}
					else
					{
						ATpdObj.FLongName = "";
					}
					ATpdObj.FSemantic = coded_CONST.SEMANTIC;
					// CODED_VALUE arrives as text, is read through DataUtils.StringToFloat and
					// stored as a whole number.
					ATpdObj.FCodedValue = (int)DataUtils.StringToFloat(coded_CONST.CODED_VALUE);
					if (coded_CONST.BYTE_POSITION != null)
					{
						ATpdObj.FBytePosition = coded_CONST.BYTE_POSITION.Value;
						ATpdObj.FDynamicBytePosition = false;
					}
					else
					{
						// With no BYTE-POSITION in the file, uint.MaxValue marks the position as
						// unknown. FDynamicBytePosition is set to true alongside it, so readers
						// should test the flag rather than the number.
						ATpdObj.FBytePosition = uint.MaxValue;
						ATpdObj.FDynamicBytePosition = true;
					}
					if (coded_CONST.BIT_POSITION != null)
					{
						ATpdObj.FBitPosition = coded_CONST.BIT_POSITION.Value;
					}
					else
					{
						// A missing BIT-POSITION means bit 0 of the byte.
						ATpdObj.FBitPosition = 0U;
					}
					// The coded type is loaded into the existing FCodedType object rather than a
					// new one.
					LoadDiagCodedType(ATpdObj.FCodedType, coded_CONST.DIAG_CODED_TYPE);
					return;
				}
				case "NRC_CONST":
				{
					NRC_CONST nrc_CONST = (NRC_CONST)AParam;
					ATpdObj.FXSIType = TPARATYPE.NRC_CONST;
					ATpdObj.FShortName = nrc_CONST.SHORT_NAME;
					if (nrc_CONST.LONG_NAME != null)
					{
						ATpdObj.FLongName = nrc_CONST.LONG_NAME.Value;
					}
					else
					{
						ATpdObj.FLongName = "";
					}
					ATpdObj.FSemantic = nrc_CONST.SEMANTIC;
					// No coded value, coded type or data-object reference is read for this kind.
					if (nrc_CONST.BYTE_POSITION != null)
					{
						ATpdObj.FBytePosition = nrc_CONST.BYTE_POSITION.Value;
						ATpdObj.FDynamicBytePosition = false;
					}
					else
					{
						ATpdObj.FBytePosition = uint.MaxValue;
						ATpdObj.FDynamicBytePosition = true;
					}
					if (nrc_CONST.BIT_POSITION != null)
					{
						ATpdObj.FBitPosition = nrc_CONST.BIT_POSITION.Value;
					}
					else
					{
						ATpdObj.FBitPosition = 0U;
					}
					return;
				}
				case "PHYS_CONST":
				{
					PHYS_CONST phys_CONST = (PHYS_CONST)AParam;
					ATpdObj.FXSIType = TPARATYPE.PHYS_CONST;
					ATpdObj.FShortName = phys_CONST.SHORT_NAME;
					if (phys_CONST.LONG_NAME != null)
					{
						ATpdObj.FLongName = phys_CONST.LONG_NAME.Value;
					}
					else
					{
						ATpdObj.FLongName = "";
					}
					ATpdObj.FSemantic = phys_CONST.SEMANTIC;
					if (phys_CONST.BYTE_POSITION != null)
					{
						ATpdObj.FBytePosition = phys_CONST.BYTE_POSITION.Value;
						ATpdObj.FDynamicBytePosition = false;
					}
					else
					{
						ATpdObj.FBytePosition = uint.MaxValue;
						ATpdObj.FDynamicBytePosition = true;
					}
					if (phys_CONST.BIT_POSITION != null)
					{
						ATpdObj.FBitPosition = phys_CONST.BIT_POSITION.Value;
					}
					else
					{
						ATpdObj.FBitPosition = 0U;
					}
					if (phys_CONST.PHYS_CONSTANT_VALUE != null)
					{
						// The constant is kept as the raw text from the file and is not converted.
						ATpdObj.FPhysConstraintValue = phys_CONST.PHYS_CONSTANT_VALUE;
					}
					else
					{
						ATpdObj.FPhysConstraintValue = "";
					}
					if (phys_CONST.DOP_REF != null)
					{
						// FDOPRef.FIdRef is written only when a reference is present. Otherwise it
						// keeps whatever value the object already had, whereas FDopSNRef is always
						// set, to "" when absent.
						ATpdObj.FDOPRef.FIdRef = (string)phys_CONST.DOP_REF.ID_REF;
					}
					if (phys_CONST.DOP_SNREF != null)
					{
						ATpdObj.FDopSNRef = (string)phys_CONST.DOP_SNREF.SHORT_NAME;
					}
					else
					{
						ATpdObj.FDopSNRef = "";
					}
					return;
				}
				case "VALUE":
				{
					VALUE value = (VALUE)AParam;
					ATpdObj.FXSIType = TPARATYPE.VALUE;
					ATpdObj.FShortName = value.SHORT_NAME;
					if (value.LONG_NAME != null)
					{
						ATpdObj.FLongName = value.LONG_NAME.Value;
					}
					else
					{
						ATpdObj.FLongName = "";
					}
					ATpdObj.FSemantic = value.SEMANTIC;
					if (value.BYTE_POSITION != null)
					{
						ATpdObj.FBytePosition = value.BYTE_POSITION.Value;
						ATpdObj.FDynamicBytePosition = false;
					}
					else
					{
						ATpdObj.FBytePosition = uint.MaxValue;
						ATpdObj.FDynamicBytePosition = true;
					}
					if (value.BIT_POSITION != null)
					{
						ATpdObj.FBitPosition = value.BIT_POSITION.Value;
					}
					else
					{
						ATpdObj.FBitPosition = 0U;
					}
					if (value.DOP_REF != null)
					{
						ATpdObj.FDOPRef.FIdRef = (string)value.DOP_REF.ID_REF;
					}
					if (value.DOP_SNREF != null)
					{
						ATpdObj.FDopSNRef = (string)value.DOP_SNREF.SHORT_NAME;
					}
					else
					{
						ATpdObj.FDopSNRef = "";
					}
					return;
				}
				case "RESERVED":
				{
					RESERVED reserved = (RESERVED)AParam;
					ATpdObj.FXSIType = TPARATYPE.RESERVED;
					ATpdObj.FShortName = reserved.SHORT_NAME;
					if (reserved.LONG_NAME != null)
					{
						ATpdObj.FLongName = reserved.LONG_NAME.Value;
					}
					else
					{
						ATpdObj.FLongName = "";
					}
					ATpdObj.FSemantic = reserved.SEMANTIC;
					if (reserved.BYTE_POSITION != null)
					{
						ATpdObj.FBytePosition = reserved.BYTE_POSITION.Value;
						ATpdObj.FDynamicBytePosition = false;
					}
					else
					{
						ATpdObj.FBytePosition = uint.MaxValue;
						ATpdObj.FDynamicBytePosition = true;
					}
					if (reserved.BIT_POSITION != null)
					{
						ATpdObj.FBitPosition = reserved.BIT_POSITION.Value;
					}
					else
					{
						ATpdObj.FBitPosition = 0U;
					}
					// RESERVED carries no DIAG-CODED-TYPE, so a fixed coded type is built here. It
					// is a standard-length A_UINT32 with no encoding and no mask, flagged
					// Motorola, and its width comes from BIT-LENGTH. For example, BIT-LENGTH 4
					// gives a 4-bit unsigned field.
					ATpdObj.FCodedType.FBitLength = reserved.BIT_LENGTH;
					ATpdObj.FCodedType.FBaseDataType = EBaseDataType.A_UINT32;
					ATpdObj.FCodedType.FBaseTypeEncoding = FENCODING.NONE;
					ATpdObj.FCodedType.FBitMask = "";
					ATpdObj.FCodedType.FIsMotorola = true;
					ATpdObj.FCodedType.FLengthKeyRef.FIdRef = "";
					ATpdObj.FCodedType.FXSIType = EDIAGCODEDTYPE.diagCodedTypeSTANDARD_LENGTH;
					return;
				}
				case "LENGTH_KEY":
				{
					LENGTH_KEY length_KEY = (LENGTH_KEY)AParam;
					ATpdObj.FXSIType = TPARATYPE.LENGTH_KEY;
					ATpdObj.FShortName = length_KEY.SHORT_NAME;
					if (length_KEY.LONG_NAME != null)
					{
						ATpdObj.FLongName = length_KEY.LONG_NAME.Value;
					}
					else
					{
						ATpdObj.FLongName = "";
					}
					ATpdObj.FSemantic = length_KEY.SEMANTIC;
					// A LENGTH_KEY keeps its ID so other parameters can refer to it.
					ATpdObj.FID = length_KEY.ID;
					if (length_KEY.BYTE_POSITION != null)
					{
						ATpdObj.FBytePosition = length_KEY.BYTE_POSITION.Value;
						ATpdObj.FDynamicBytePosition = false;
					}
					else
					{
						ATpdObj.FBytePosition = uint.MaxValue;
						ATpdObj.FDynamicBytePosition = true;
					}
					if (length_KEY.BIT_POSITION != null)
					{
						ATpdObj.FBitPosition = length_KEY.BIT_POSITION.Value;
					}
					else
					{
						ATpdObj.FBitPosition = 0U;
					}
					if (length_KEY.DOP_REF != null)
					{
						ATpdObj.FDOPRef.FIdRef = (string)length_KEY.DOP_REF.ID_REF;
					}
					if (length_KEY.DOP_SNREF != null)
					{
						ATpdObj.FDopSNRef = (string)length_KEY.DOP_SNREF.SHORT_NAME;
					}
					else
					{
						ATpdObj.FDopSNRef = "";
					}
					return;
				}
				case "MATCHING_REQUEST_PARAM":
				{
					MATCHING_REQUEST_PARAM matching_REQUEST_PARAM = (MATCHING_REQUEST_PARAM)AParam;
					// This enum member name differs from the ODX kind name, and matching code
					// elsewhere uses TPARATYPE.MACHINE_REQUEST_PARAM.
					ATpdObj.FXSIType = TPARATYPE.MACHINE_REQUEST_PARAM;
					ATpdObj.FShortName = matching_REQUEST_PARAM.SHORT_NAME;
					if (matching_REQUEST_PARAM.LONG_NAME != null)
					{
						ATpdObj.FLongName = matching_REQUEST_PARAM.LONG_NAME.Value;
					}
					else
					{
						ATpdObj.FLongName = "";
					}
					ATpdObj.FSemantic = matching_REQUEST_PARAM.SEMANTIC;
					if (matching_REQUEST_PARAM.BYTE_POSITION != null)
					{
						ATpdObj.FBytePosition = matching_REQUEST_PARAM.BYTE_POSITION.Value;
						ATpdObj.FDynamicBytePosition = false;
					}
					else
					{
						ATpdObj.FBytePosition = uint.MaxValue;
						ATpdObj.FDynamicBytePosition = true;
					}
					// Byte length and request byte position are copied without any check against
					// the request size.
					ATpdObj.FByteLength = matching_REQUEST_PARAM.BYTE_LENGTH;
					ATpdObj.FReqBytePos = matching_REQUEST_PARAM.REQUEST_BYTE_POS;
					if (matching_REQUEST_PARAM.BIT_POSITION != null)
					{
						ATpdObj.FBitPosition = matching_REQUEST_PARAM.BIT_POSITION.Value;
						return;
					}
					ATpdObj.FBitPosition = 0U;
					return;
				}
				case "TABLE_KEY":
				{
					TABLE_KEY table_KEY = (TABLE_KEY)AParam;
					ATpdObj.FXSIType = TPARATYPE.TABLE_KEY;
					ATpdObj.FShortName = table_KEY.SHORT_NAME;
					if (table_KEY.LONG_NAME != null)
					{
						ATpdObj.FLongName = table_KEY.LONG_NAME.Value;
					}
					else
					{
						ATpdObj.FLongName = "";
					}
					ATpdObj.FSemantic = table_KEY.SEMANTIC;
					if (table_KEY.BYTE_POSITION != null)
					{
						ATpdObj.FBytePosition = table_KEY.BYTE_POSITION.Value;
						ATpdObj.FDynamicBytePosition = false;
					}
					else
					{
						ATpdObj.FBytePosition = uint.MaxValue;
						ATpdObj.FDynamicBytePosition = true;
					}
					if (table_KEY.BIT_POSITION != null)
					{
						ATpdObj.FBitPosition = table_KEY.BIT_POSITION.Value;
					}
					else
					{
						ATpdObj.FBitPosition = 0U;
					}
					// A TABLE_KEY keeps its ID so a TABLE_STRUCT can refer to it.
					ATpdObj.FID = table_KEY.ID;
					// A TABLE_KEY uses DOP-BASE-REF, and the target is stored in the same FDOPRef
					// field as a plain DOP reference.
					if (table_KEY.DOP_BASE_REF != null)
					{
						ATpdObj.FDOPRef.FIdRef = (string)table_KEY.DOP_BASE_REF.ID_REF;
					}
					if (table_KEY.DOP_BASE_SNREF != null)
					{
						ATpdObj.FDopSNRef = (string)table_KEY.DOP_BASE_SNREF.SHORT_NAME;
					}
					else
					{
						ATpdObj.FDopSNRef = "";
					}
					return;
				}
				case "TABLE_STRUCT":
				{
					TABLE_STRUCT table_STRUCT = (TABLE_STRUCT)AParam;
					ATpdObj.FXSIType = TPARATYPE.TABLE_STRUCT;
					ATpdObj.FShortName = table_STRUCT.SHORT_NAME;
					if (table_STRUCT.LONG_NAME != null)
					{
						ATpdObj.FLongName = table_STRUCT.LONG_NAME.Value;
					}
					else
					{
						ATpdObj.FLongName = "";
					}
					ATpdObj.FSemantic = table_STRUCT.SEMANTIC;
					if (table_STRUCT.BYTE_POSITION != null)
					{
						ATpdObj.FBytePosition = table_STRUCT.BYTE_POSITION.Value;
						ATpdObj.FDynamicBytePosition = false;
					}
					else
					{
						ATpdObj.FBytePosition = uint.MaxValue;
						ATpdObj.FDynamicBytePosition = true;
					}
					if (table_STRUCT.BIT_POSITION != null)
					{
						ATpdObj.FBitPosition = table_STRUCT.BIT_POSITION.Value;
					}
					else
					{
						ATpdObj.FBitPosition = 0U;
					}
					// For TABLE_STRUCT, FDOPRef and FDopSNRef hold the table key reference, not a
					// data-object reference.
					if (table_STRUCT.TABLE_KEY_REF != null)
					{
						ATpdObj.FDOPRef.FIdRef = (string)table_STRUCT.TABLE_KEY_REF.ID_REF;
					}
					if (table_STRUCT.TABLE_KEY_SNREF != null)
					{
						ATpdObj.FDopSNRef = (string)table_STRUCT.TABLE_KEY_SNREF.SHORT_NAME;
					}
					else
					{
						ATpdObj.FDopSNRef = "";
					}
					return;
				}
			}
			// The message parts are joined with no separators. A class named SYSTEM yields
			// "TParPara.ParaFromODXSYSTEMUnhandled Para type when loading container".
			throw new LtInvalidValueException(string.Concat("TParPara.ParaFromODX", type.Name, "Unhandled Para type when loading container"));
		}
	}
}
