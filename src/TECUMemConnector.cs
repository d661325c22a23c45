/*
 * Plain data holders. TECUMemConnector carries identifying strings, a reference string, and lists
 * of session descriptions, ident descriptions and document references. TECUMemConnectors gathers
 * connectors in one list. TSessionDesc, TIdentDesc and TDocRefDef have no constructors, so their
 * strings stay null and their enums keep their zero value until a caller sets them.
 */
using System.Collections.Generic;

namespace NormeRen
{
    public class TSessionDesc
    {
        public EDIRECTION FDirection;

        public string FShortName;

        public string FLongName;

        public string FSessionSNRef;

        public string FDiagCommSNRef;
    }


    public class TIdentDesc
    {
        public string FDiag_Comm_SNRef;

        public string FIdent_If_SNRef;

        public string FOut_Param_If_SNRef;
    }

    public class TDocRefDef
    {
        public string FDocRef;

        public EDocTypes FDocType;

        public string FIdRef;
    }

    //------------------------------------------------
    public class TECUMemConnector
    {
        public string FID;

        public string FShortName;

        public string FLongName;

        public List<TSessionDesc> FSessionDescs;

        public List<TIdentDesc> FIdentDescs;

        public string FECUMemRef;

        public List<TDocRefDef> FLayerRefs;


        public TECUMemConnector()
        {
            // All three lists start empty rather than null, so a connector can be filled entry by
            // entry.
            FSessionDescs = new List<TSessionDesc>();
            FIdentDescs = new List<TIdentDesc>();
            FLayerRefs = new List<TDocRefDef>();
        }


    };

    //------------------------------------------------
    public class TECUMemConnectors
    {
        public List<TECUMemConnector> FECUMemConnectorList;

        public TECUMemConnectors()
        {
            // Created here so a new collection is empty, not null.
            FECUMemConnectorList = new List<TECUMemConnector>();
        }
    };
}
