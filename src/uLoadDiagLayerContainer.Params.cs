/*
 * Copies one parameter element from the parsed ODX object model into an existing TDiagPara record.
 * LoadParams first sets the fields common to every parameter (semantic, short name, long name, an
 * empty ID), then branches on the runtime class name of the parameter and writes those fields
 * again along with the ones specific to that kind. Each handled kind returns from its own case,
 * and any other class name falls through to an exception. Only the CODED_CONST path hands the
 * nested coded-type element to LoadDiagCodedType, while RESERVED builds its coded type inline.
 */
using System;
using odxLib;
using odxLib.CEDA_ODXTYPES;
using LiquidTechnologies.Runtime;

namespace NormeRen
{
	public partial class uLoadDiagLayerContainer
	{
		/// <summary>
		/// Fills ATpdObj in place rather than returning a new object. ATpdObj.FDOPRef and
		/// ATpdObj.FCodedType must already hold objects, because their fields are assigned
		/// directly. Fields that a case does not write keep their earlier values, so a reused
		/// ATpdObj can carry data from a previous load.
		/// </summary>
		public static void LoadParams(TDiagPara ATpdObj, IPARAM AParam)
		{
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
			// FID is cleared here for every kind; only LENGTH_KEY and TABLE_KEY write their own ID
			// over it.
			ATpdObj.FID = "";
			// The switch compares Type.Name, the simple class name without namespace. A subclass
			// with a different name therefore reaches the throw at the end. A same-named class of
			// another type would match a case and then fail its cast.
			Type type = AParam.GetType();
			switch (type.Name)
			{
				case "CODED_CONST":
				{
					CODED_CONST codedConst = (CODED_CONST)AParam;
					ATpdObj.FXSIType = TPARATYPE.CODED_CONST;
					ATpdObj.FShortName = codedConst.SHORT_NAME;
					if (codedConst.LONG_NAME != null)
					{
						ATpdObj.FLongName = codedConst.LONG_NAME.Value;
					}
					else
					{
						ATpdObj.FLongName = "";
					}
					ATpdObj.FSemantic = codedConst.SEMANTIC;
					// CODED_VALUE arrives as text, is read through DataUtils.StringToFloat and
					// stored as a whole number.
					ATpdObj.FCodedValue = (int)DataUtils.StringToFloat(codedConst.CODED_VALUE);
					// The int cast above truncates toward zero, so a parsed 12.7 is stored as 12.
					if (codedConst.BYTE_POSITION != null)
					{
						ATpdObj.FBytePosition = codedConst.BYTE_POSITION.Value;
						ATpdObj.FDynamicBytePosition = false;
					}
					else
					{
						// A missing BYTE_POSITION is marked by uint.MaxValue together with
						// FDynamicBytePosition = true. For example, BYTE_POSITION 3 gives
						// FBytePosition 3 with the flag false. Every case below uses the same
						// pairing, so readers should test the flag rather than the number.
						ATpdObj.FBytePosition = uint.MaxValue;
						ATpdObj.FDynamicBytePosition = true;
					}
					if (codedConst.BIT_POSITION != null)
					{
						ATpdObj.FBitPosition = codedConst.BIT_POSITION.Value;
					}
					else
					{
						// A missing BIT_POSITION becomes 0, so an absent bit position cannot be
						// told apart from an explicit 0. Every case follows the same rule.
						ATpdObj.FBitPosition = 0U;
					}
					// This is the only case that loads FCodedType from a DIAG_CODED_TYPE element.
					// RESERVED fills it by hand, and the other cases leave it as it was.
					LoadDiagCodedType(ATpdObj.FCodedType, codedConst.DIAG_CODED_TYPE);
					return;
				}
				// NRC_CONST writes no DOP reference, coded type or coded value, so those fields of
				// ATpdObj keep whatever they held before.
				case "NRC_CONST":
				{
					NRC_CONST nrcConst = (NRC_CONST)AParam;
					ATpdObj.FXSIType = TPARATYPE.NRC_CONST;
					ATpdObj.FShortName = nrcConst.SHORT_NAME;
					if (nrcConst.LONG_NAME != null)
					{
						ATpdObj.FLongName = nrcConst.LONG_NAME.Value;
					}
					else
					{
						ATpdObj.FLongName = "";
					}
					ATpdObj.FSemantic = nrcConst.SEMANTIC;
					if (nrcConst.BYTE_POSITION != null)
					{
						ATpdObj.FBytePosition = nrcConst.BYTE_POSITION.Value;
						ATpdObj.FDynamicBytePosition = false;
					}
					else
					{
						ATpdObj.FBytePosition = uint.MaxValue;
						ATpdObj.FDynamicBytePosition = true;
					}
					if (nrcConst.BIT_POSITION != null)
					{
						ATpdObj.FBitPosition = nrcConst.BIT_POSITION.Value;
					}
					else
					{
						ATpdObj.FBitPosition = 0U;
					}
					return;
				}
				case "PHYS_CONST":
				{
					PHYS_CONST physConst = (PHYS_CONST)AParam;
					ATpdObj.FXSIType = TPARATYPE.PHYS_CONST;
					ATpdObj.FShortName = physConst.SHORT_NAME;
					if (physConst.LONG_NAME != null)
					{
						ATpdObj.FLongName = physConst.LONG_NAME.Value;
					}
					else
					{
						ATpdObj.FLongName = "";
					}
					ATpdObj.FSemantic = physConst.SEMANTIC;
					if (physConst.BYTE_POSITION != null)
					{
						ATpdObj.FBytePosition = physConst.BYTE_POSITION.Value;
						ATpdObj.FDynamicBytePosition = false;
					}
					else
					{
						ATpdObj.FBytePosition = uint.MaxValue;
						ATpdObj.FDynamicBytePosition = true;
					}
					if (physConst.BIT_POSITION != null)
					{
						ATpdObj.FBitPosition = physConst.BIT_POSITION.Value;
					}
					else
					{
						ATpdObj.FBitPosition = 0U;
					}
					// The constant is kept as text exactly as read from the element, with ""
					// standing for an absent value.
					if (physConst.PHYS_CONSTANT_VALUE != null)
					{
						ATpdObj.FPhysConstraintValue = physConst.PHYS_CONSTANT_VALUE;
					}
					else
					{
						ATpdObj.FPhysConstraintValue = "";
					}
					// FDOPRef.FIdRef is written only when a reference exists, whereas FDopSNRef is
					// reset to "" when absent. An ID reference from an earlier load therefore
					// survives a parameter that has none. The same pattern recurs in VALUE,
					// LENGTH_KEY, TABLE_KEY and TABLE_STRUCT.
					if (physConst.DOP_REF != null)
					{
						ATpdObj.FDOPRef.FIdRef = physConst.DOP_REF.ID_REF;
					}
					if (physConst.DOP_SNREF != null)
					{
						ATpdObj.FDopSNRef = physConst.DOP_SNREF.SHORT_NAME;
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
						ATpdObj.FDOPRef.FIdRef = value.DOP_REF.ID_REF;
					}
					if (value.DOP_SNREF != null)
					{
						ATpdObj.FDopSNRef = value.DOP_SNREF.SHORT_NAME;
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
					// RESERVED has no coded-type element here, so one is built from its
					// BIT_LENGTH. It is a standard-length, unsigned 32-bit base type with no
					// encoding, an empty mask, big-endian (Motorola) byte order and no length-key
					// reference. For example, BIT_LENGTH 4 yields a 4-bit standard-length coded
					// type.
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
					LENGTH_KEY lengthKey = (LENGTH_KEY)AParam;
					ATpdObj.FXSIType = TPARATYPE.LENGTH_KEY;
					ATpdObj.FShortName = lengthKey.SHORT_NAME;
					if (lengthKey.LONG_NAME != null)
					{
						ATpdObj.FLongName = lengthKey.LONG_NAME.Value;
					}
					else
					{
						ATpdObj.FLongName = "";
					}
					ATpdObj.FSemantic = lengthKey.SEMANTIC;
					// LENGTH_KEY also keeps its own ID, unlike the constant and value kinds above.
					ATpdObj.FID = lengthKey.ID;
					if (lengthKey.BYTE_POSITION != null)
					{
						ATpdObj.FBytePosition = lengthKey.BYTE_POSITION.Value;
						ATpdObj.FDynamicBytePosition = false;
					}
					else
					{
						ATpdObj.FBytePosition = uint.MaxValue;
						ATpdObj.FDynamicBytePosition = true;
					}
					if (lengthKey.BIT_POSITION != null)
					{
						ATpdObj.FBitPosition = lengthKey.BIT_POSITION.Value;
					}
					else
					{
						ATpdObj.FBitPosition = 0U;
					}
					if (lengthKey.DOP_REF != null)
					{
						ATpdObj.FDOPRef.FIdRef = lengthKey.DOP_REF.ID_REF;
					}
					if (lengthKey.DOP_SNREF != null)
					{
						ATpdObj.FDopSNRef = lengthKey.DOP_SNREF.SHORT_NAME;
					}
					else
					{
						ATpdObj.FDopSNRef = "";
					}
					return;
				}
				case "MATCHING_REQUEST_PARAM":
				{
					MATCHING_REQUEST_PARAM matchingRequestParam = (MATCHING_REQUEST_PARAM)AParam;
					ATpdObj.FXSIType = TPARATYPE.MACHINE_REQUEST_PARAM;
					ATpdObj.FShortName = matchingRequestParam.SHORT_NAME;
					if (matchingRequestParam.LONG_NAME != null)
					{
						ATpdObj.FLongName = matchingRequestParam.LONG_NAME.Value;
					}
					else
					{
						ATpdObj.FLongName = "";
					}
					ATpdObj.FSemantic = matchingRequestParam.SEMANTIC;
					if (matchingRequestParam.BYTE_POSITION != null)
					{
						ATpdObj.FBytePosition = matchingRequestParam.BYTE_POSITION.Value;
						ATpdObj.FDynamicBytePosition = false;
					}
					else
					{
						ATpdObj.FBytePosition = uint.MaxValue;
						ATpdObj.FDynamicBytePosition = true;
					}
					// FByteLength and FReqBytePos are written only by this case, taken from
					// BYTE_LENGTH and REQUEST_BYTE_POS.
					ATpdObj.FByteLength = matchingRequestParam.BYTE_LENGTH;
					ATpdObj.FReqBytePos = matchingRequestParam.REQUEST_BYTE_POS;
					// Both branches end the method, so the bit position is the last field set for
					// this kind.
					if (matchingRequestParam.BIT_POSITION != null)
					{
						ATpdObj.FBitPosition = matchingRequestParam.BIT_POSITION.Value;
						return;
					}
					ATpdObj.FBitPosition = 0U;
					return;
				}
				case "TABLE_KEY":
				{
					TABLE_KEY tableKey = (TABLE_KEY)AParam;
					ATpdObj.FXSIType = TPARATYPE.TABLE_KEY;
					ATpdObj.FShortName = tableKey.SHORT_NAME;
					if (tableKey.LONG_NAME != null)
					{
						ATpdObj.FLongName = tableKey.LONG_NAME.Value;
					}
					else
					{
						ATpdObj.FLongName = "";
					}
					ATpdObj.FSemantic = tableKey.SEMANTIC;
					if (tableKey.BYTE_POSITION != null)
					{
						ATpdObj.FBytePosition = tableKey.BYTE_POSITION.Value;
						ATpdObj.FDynamicBytePosition = false;
					}
					else
					{
						ATpdObj.FBytePosition = uint.MaxValue;
						ATpdObj.FDynamicBytePosition = true;
					}
					if (tableKey.BIT_POSITION != null)
					{
						ATpdObj.FBitPosition = tableKey.BIT_POSITION.Value;
					}
					else
					{
						ATpdObj.FBitPosition = 0U;
					}
					ATpdObj.FID = tableKey.ID;
					// The DOP_BASE reference goes into the same FDOPRef and FDopSNRef fields that
					// other kinds fill from DOP_REF and DOP_SNREF.
					if (tableKey.DOP_BASE_REF != null)
					{
						ATpdObj.FDOPRef.FIdRef = tableKey.DOP_BASE_REF.ID_REF;
					}
					if (tableKey.DOP_BASE_SNREF != null)
					{
						ATpdObj.FDopSNRef = tableKey.DOP_BASE_SNREF.SHORT_NAME;
					}
					else
					{
						ATpdObj.FDopSNRef = "";
					}
					return;
				}
				case "TABLE_STRUCT":
				{
					TABLE_STRUCT tableStruct = (TABLE_STRUCT)AParam;
					ATpdObj.FXSIType = TPARATYPE.TABLE_STRUCT;
					ATpdObj.FShortName = tableStruct.SHORT_NAME;
					if (tableStruct.LONG_NAME != null)
					{
						ATpdObj.FLongName = tableStruct.LONG_NAME.Value;
					}
					else
					{
						ATpdObj.FLongName = "";
					}
					ATpdObj.FSemantic = tableStruct.SEMANTIC;
					if (tableStruct.BYTE_POSITION != null)
					{
						ATpdObj.FBytePosition = tableStruct.BYTE_POSITION.Value;
						ATpdObj.FDynamicBytePosition = false;
					}
					else
					{
						ATpdObj.FBytePosition = uint.MaxValue;
						ATpdObj.FDynamicBytePosition = true;
					}
					if (tableStruct.BIT_POSITION != null)
					{
						ATpdObj.FBitPosition = tableStruct.BIT_POSITION.Value;
					}
					else
					{
						ATpdObj.FBitPosition = 0U;
					}
					// Here FDOPRef and FDopSNRef hold a reference to a TABLE_KEY rather than to a
					// DOP. Code that resolves these fields must check FXSIType first.
					if (tableStruct.TABLE_KEY_REF != null)
					{
						ATpdObj.FDOPRef.FIdRef = tableStruct.TABLE_KEY_REF.ID_REF;
					}
					if (tableStruct.TABLE_KEY_SNREF != null)
					{
						ATpdObj.FDopSNRef = tableStruct.TABLE_KEY_SNREF.SHORT_NAME;
					}
					else
					{
						ATpdObj.FDopSNRef = "";
					}
					return;
				}
			}
			// Only reached when no case matched, since every case returns. ATpdObj has already
			// received the common fields by then. The message parts are joined without separators,
			// so a class named Foo gives "TParPara.ParaFromODXFooUnhandled Para type when loading
			// container".
			throw new LtInvalidValueException(string.Concat("TParPara.ParaFromODX", type.Name, "Unhandled Para type when loading container"));
		}
	}
}
