/*
 * Plain data classes describing vehicle information: connectors, logical links and physical links,
 * gathered per vehicle and collected in TVehicleInformations. Every constructor creates its lists,
 * and TLogicalLink also its three TDocRefDef objects, so these members are non-null after
 * construction and callers can fill them without checks. Nothing here validates or resolves
 * references between the objects.
 */
using System.Collections.Generic;

namespace NormeRen
{
    public class TLinkCompramRef
    {
        public string FDocRef;
        public EDocTypes FDocType;
        public string FIDRef;
        public string FValue;
    }

    public class TLogicalLink
    {
        public string FID;
        public string FXSIType;
        public string FShortName;
        public string FLongName;
        /// <summary>
        /// Held as a plain string, unlike the TDocRefDef references below.
        /// </summary>
        public string FPhysicalVehicleLinkRef;
        public TDocRefDef FProtocolRef;
        public TDocRefDef FFunctionalGroupRef;
        public TDocRefDef FBaseVariantRef;
        public List<TDocRefDef> FECUProxyRefs;
        public List<TLinkCompramRef> FLinkComparamRefs;

        public TLogicalLink()
        {
            FProtocolRef = new TDocRefDef();
            FFunctionalGroupRef = new TDocRefDef();
            FBaseVariantRef = new TDocRefDef();
            FECUProxyRefs = new List<TDocRefDef>();
            FLinkComparamRefs = new List<TLinkCompramRef>();
        }
    }

    public class TPhysicalVehicleLink
    {
        public string FID;
        public string FType;
        public string FShortName;
        public string FLongName;
        /// <summary>
        /// Pin references are kept as strings only; no TVechileConnectorPin objects are linked
        /// here.
        /// </summary>
        public List<string> FVehicleConnectorPinRefs;

        public TPhysicalVehicleLink()
        {
            FVehicleConnectorPinRefs = new List<string>();
        }
    }

    public class TVehicleInformation
    {
        public string FShortName;
        public string FLongName;
        public List<string> FInformationComponentRefs;
        public List<TVehicleConnector> FVehicleConnectors;
        public List<TLogicalLink> FLogicalLinks;
        public List<TPhysicalVehicleLink> FPhysicalVehicleLinks;
 
        public TVehicleInformation()
        {
            // Lists start empty, so a new TVehicleInformation has no connectors or links until a
            // caller adds them.
            FInformationComponentRefs = new List<string>();
            FVehicleConnectors = new List<TVehicleConnector>();
            FLogicalLinks = new List<TLogicalLink>();
            FPhysicalVehicleLinks = new List<TPhysicalVehicleLink>();
         }
    }

    public class TVehicleInformations
    {
        public List<TVehicleInformation> FVehicleInformationList;

        public TVehicleInformations()
        {
            FVehicleInformationList = new List<TVehicleInformation>();
        }
 
     }
}
