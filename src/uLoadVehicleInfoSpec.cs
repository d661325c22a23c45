namespace NormeRen
{
    using System.Collections.Generic;
    using odxLib;

    public class uLoadVehicleInfoSpec
    {

        public static void LoadInfoComponents(TInfoComponents ADstInfoComponents, INFO_COMPONENTS ASrcInfoComponents)
        {
            if (ASrcInfoComponents == null)
            {
                return;
            }
            for (int i = 0; i < ((LiquidTechnologies.Runtime.XmlCollectionBase)ASrcInfoComponents.INFO_COMPONENT).Count; i++)
            {
                IINFO_COMPONENT SrcInfoComponent;
                TInfoComponent InfoComponent;
                SrcInfoComponent = ((IINFO_COMPONENT)ASrcInfoComponents.INFO_COMPONENT[i]);
                if (checkExisting(ADstInfoComponents, SrcInfoComponent.ID))
                {
                    continue;
                }
                InfoComponent = new TInfoComponent();
                InfoComponent.FID = ((IINFO_COMPONENT)SrcInfoComponent).ID;
                InfoComponent.FShortName = ((IINFO_COMPONENT)SrcInfoComponent).SHORT_NAME;
                if (((IINFO_COMPONENT)SrcInfoComponent).LONG_NAME != null)
                {
                    InfoComponent.FLongName = ((odxLib.LONG_NAME)((IINFO_COMPONENT)SrcInfoComponent).LONG_NAME).PrimitiveValue;
                }
                else
                {
                    InfoComponent.FLongName = "";
                }
                InfoComponent.FXSIType = ((System.Reflection.MemberInfo)SrcInfoComponent.GetType()).Name;
                ADstInfoComponents.FInfoComponentList.Add(InfoComponent);
            }
        }


        private static bool checkExisting(TInfoComponents ADstInfoComponents, object AID)
        {
            for (int i = 0; i < ((List<TInfoComponent>)ADstInfoComponents.FInfoComponentList).Count; i++)
            {
                if (((string)ADstInfoComponents.FInfoComponentList[i].FID == (string)AID))
                {
                    return true;
                }
            }
            return false;
        }


        public static void LoadVehicleInformations(TVehicleInformations ADstVehicleInformations, VEHICLE_INFORMATIONS ASrcVehicleInformations)
        {
            string LongName;
            VEHICLE_INFORMATION SrcVehicleInformation;
            TVehicleInformation VehicleInformation;
            VEHICLE_CONNECTOR SrcVehicleConnector;
            TVehicleConnector VehicleConnector;
            VEHICLE_CONNECTOR_PIN SrcVehicleConnectorPin;
            TVechileConnectorPin VehicleConnectorPin;
            ILOGICAL_LINK SrcLogicalLink;
            TLogicalLink LogicalLink;
            LINK_COMPARAM_REF LinkComparamRef;
            TLinkCompramRef LinkCompramRef;
            PHYSICAL_VEHICLE_LINK SrcPhysicalVehicleLink;
            TPhysicalVehicleLink PhysicalVehicleLink;
            if (ASrcVehicleInformations == null)
            {
                return;
            }
            for (int j = 0; j < ((LiquidTechnologies.Runtime.XmlCollectionBase)ASrcVehicleInformations.VEHICLE_INFORMATION).Count; j++)
            {
                SrcVehicleInformation = ((LiquidTechnologies.Runtime.XmlTemplatedCollectionBase<VEHICLE_INFORMATION>)ASrcVehicleInformations.VEHICLE_INFORMATION)[j];
                if (SrcVehicleInformation.LONG_NAME != null)
                {
                    LongName = ((LONG_NAME)SrcVehicleInformation.LONG_NAME).PrimitiveValue;
                }
                else
                {
                    LongName = "";
                }
                if (checkExisting(ADstVehicleInformations, SrcVehicleInformation.SHORT_NAME, LongName))
                {
                    continue;
                }
                VehicleInformation = new TVehicleInformation();
                VehicleInformation.FShortName = ((VEHICLE_INFORMATION)SrcVehicleInformation).SHORT_NAME;
                VehicleInformation.FLongName = LongName;
                ADstVehicleInformations.FVehicleInformationList.Add(VehicleInformation);

                #region Vehicle Connectors
                if (((LiquidTechnologies.Runtime.XmlCollectionBase)((odxLib.VEHICLE_CONNECTORS)SrcVehicleInformation.VEHICLE_CONNECTORS).VEHICLE_CONNECTOR).Count > 0)
                {
                    for (int i = 0; i < ((LiquidTechnologies.Runtime.XmlCollectionBase)((odxLib.VEHICLE_CONNECTORS)SrcVehicleInformation.VEHICLE_CONNECTORS).VEHICLE_CONNECTOR).Count; i++)
                    {
                        SrcVehicleConnector = ((LiquidTechnologies.Runtime.XmlTemplatedCollectionBase<VEHICLE_CONNECTOR>)((odxLib.VEHICLE_CONNECTORS)SrcVehicleInformation.VEHICLE_CONNECTORS).VEHICLE_CONNECTOR)[i];
                        VehicleConnector = new TVehicleConnector();
                        VehicleConnector.FLongName = (string)((SrcVehicleConnector.LONG_NAME != null) ? ((LONG_NAME)((odxLib.VEHICLE_CONNECTOR)SrcVehicleConnector).LONG_NAME).PrimitiveValue : "");
                        VehicleConnector.FShortName = (string)((VEHICLE_CONNECTOR)SrcVehicleConnector).SHORT_NAME;

                        #region Vehicle Connector Pin
                        if (((LiquidTechnologies.Runtime.XmlCollectionBase)((odxLib.VEHICLE_CONNECTOR_PINS)SrcVehicleConnector.VEHICLE_CONNECTOR_PINS).VEHICLE_CONNECTOR_PIN).Count > 0)
                        {
                            for (int k = 0; k < ((LiquidTechnologies.Runtime.XmlCollectionBase)((odxLib.VEHICLE_CONNECTOR_PINS)SrcVehicleConnector.VEHICLE_CONNECTOR_PINS).VEHICLE_CONNECTOR_PIN).Count; k++)
                            {
                                SrcVehicleConnectorPin = ((LiquidTechnologies.Runtime.XmlTemplatedCollectionBase<VEHICLE_CONNECTOR_PIN>)((odxLib.VEHICLE_CONNECTOR_PINS)SrcVehicleConnector.VEHICLE_CONNECTOR_PINS).VEHICLE_CONNECTOR_PIN)[k];
                                VehicleConnectorPin = new TVechileConnectorPin();
                                VehicleConnectorPin.FID = (string)SrcVehicleConnectorPin.ID;
                                VehicleConnectorPin.FShortName = (string)SrcVehicleConnectorPin.SHORT_NAME;
                                VehicleConnectorPin.FLongName = (string)((SrcVehicleConnectorPin.LONG_NAME != null) ? ((LONG_NAME)SrcVehicleConnectorPin.LONG_NAME).PrimitiveValue : "");
                                VehicleConnectorPin.FPINNumber = SrcVehicleConnectorPin.PIN_NUMBER;
                                VehicleConnector.FVehicleConnectorPins.Add(VehicleConnectorPin);
                            }
                        }
                        #endregion

                        VehicleInformation.FVehicleConnectors.Add(VehicleConnector);
                    }
                }
                #endregion
                #region Logical Links
                if (SrcVehicleInformation.LOGICAL_LINKS != null)
                {
                    for (int i = 0; i < ((LiquidTechnologies.Runtime.XmlCollectionBase)((odxLib.LOGICAL_LINKS)SrcVehicleInformation.LOGICAL_LINKS).LOGICAL_LINK).Count; i++)
                    {
                        SrcLogicalLink = ((LiquidTechnologies.Runtime.XmlTemplatedCollectionBase<ILOGICAL_LINK>)((odxLib.LOGICAL_LINKS)((VEHICLE_INFORMATION)SrcVehicleInformation).LOGICAL_LINKS).LOGICAL_LINK)[i];
                        LogicalLink = new TLogicalLink();
                        LogicalLink.FID = (string)SrcLogicalLink.ID;
                        LogicalLink.FShortName = (string)SrcLogicalLink.SHORT_NAME;
                        LogicalLink.FLongName = (SrcLogicalLink.LONG_NAME != null) ? (string)((odxLib.LONG_NAME)SrcLogicalLink.LONG_NAME).PrimitiveValue : "";
                        LogicalLink.FPhysicalVehicleLinkRef = (string)((ODXLINK)SrcLogicalLink.PHYSICAL_VEHICLE_LINK_REF).ID_REF;

                        #region Protocol Ref
                        uLoadDiagLayerContainer.LoadDocRef(LogicalLink.FProtocolRef, (ODXLINK)SrcLogicalLink.PROTOCOL_REF);
                        #endregion
                        #region Functional Group Ref
                        if (SrcLogicalLink.FUNCTIONAL_GROUP_REF != null)
                        {
                            uLoadDiagLayerContainer.LoadDocRef(LogicalLink.FFunctionalGroupRef, (ODXLINK)SrcLogicalLink.FUNCTIONAL_GROUP_REF);
                        }
                        #endregion
                        #region Base Variant Ref
                        if (SrcLogicalLink.BASE_VARIANT_REF != null)
                        {
                            uLoadDiagLayerContainer.LoadDocRef(LogicalLink.FBaseVariantRef, (ODXLINK)SrcLogicalLink.BASE_VARIANT_REF);
                        }
                        #endregion

                        #region Link Comparam Refs
                        if (SrcLogicalLink.LINK_COMPARAM_REFS != null)
                        {
                            for (int k = 0; k < ((LiquidTechnologies.Runtime.XmlCollectionBase)((LINK_COMPARAM_REFS)SrcLogicalLink.LINK_COMPARAM_REFS).LINK_COMPARAM_REF).Count; k++)
                            {
                                LinkComparamRef = ((LiquidTechnologies.Runtime.XmlTemplatedCollectionBase<LINK_COMPARAM_REF>)((LINK_COMPARAM_REFS)SrcLogicalLink.LINK_COMPARAM_REFS).LINK_COMPARAM_REF)[k];
                                LinkCompramRef = new TLinkCompramRef();
                                LinkCompramRef.FIDRef = (string)LinkComparamRef.ID_REF;
                                LinkCompramRef.FDocRef = (string)LinkComparamRef.DOCREF;
                                odxLib.Enumerations.DOCTYPE? nullDoc = LinkComparamRef.DOCTYPE;
                                LinkCompramRef.FDocType = ((nullDoc != null) ? (EDocTypes)nullDoc.Value : EDocTypes.Undef);
                                LogicalLink.FLinkComparamRefs.Add(LinkCompramRef);
                            }
                        }
                        #endregion

                        #region ECU Proxy Refs
                        if (SrcLogicalLink.ECU_PROXY_REFS != null)
                        {
                            for (int k = 0; k < ((LiquidTechnologies.Runtime.XmlCollectionBase)((odxLib.ECU_PROXY_REFS)SrcLogicalLink.ECU_PROXY_REFS).ECU_PROXY_REF).Count; k++)
                            {
                                TDocRefDef SrcDocRef;
                                SrcDocRef = new TDocRefDef();
                                uLoadDiagLayerContainer.LoadDocRef(SrcDocRef, ((LiquidTechnologies.Runtime.XmlTemplatedCollectionBase<ODXLINK>)((odxLib.ECU_PROXY_REFS)SrcLogicalLink.ECU_PROXY_REFS).ECU_PROXY_REF)[k]);
                                LogicalLink.FECUProxyRefs.Add(SrcDocRef);
                            }
                        }
                        #endregion

                        VehicleInformation.FLogicalLinks.Add(LogicalLink);
                    }
                }
                #endregion
                #region Physical Vehicle Links
                if (((LiquidTechnologies.Runtime.XmlCollectionBase)((odxLib.PHYSICAL_VEHICLE_LINKS)SrcVehicleInformation.PHYSICAL_VEHICLE_LINKS).PHYSICAL_VEHICLE_LINK).Count > 0)
                {
                    for (int i = 0; i < ((LiquidTechnologies.Runtime.XmlCollectionBase)((odxLib.PHYSICAL_VEHICLE_LINKS)SrcVehicleInformation.PHYSICAL_VEHICLE_LINKS).PHYSICAL_VEHICLE_LINK).Count; i++)
                    {
                        SrcPhysicalVehicleLink = ((LiquidTechnologies.Runtime.XmlTemplatedCollectionBase<PHYSICAL_VEHICLE_LINK>)((odxLib.PHYSICAL_VEHICLE_LINKS)SrcVehicleInformation.PHYSICAL_VEHICLE_LINKS).PHYSICAL_VEHICLE_LINK)[i];
                        PhysicalVehicleLink = new TPhysicalVehicleLink();
                        PhysicalVehicleLink.FID = (string)SrcPhysicalVehicleLink.ID;
                        PhysicalVehicleLink.FType = (string)SrcPhysicalVehicleLink.TYPE;
                        PhysicalVehicleLink.FShortName = (string)SrcPhysicalVehicleLink.SHORT_NAME;
                        PhysicalVehicleLink.FLongName = (string)((SrcPhysicalVehicleLink.LONG_NAME != null) ? ((LONG_NAME)((PHYSICAL_VEHICLE_LINK)SrcPhysicalVehicleLink).LONG_NAME).PrimitiveValue : "");

                        #region VehicleConnectorPinRef
                        if (((LiquidTechnologies.Runtime.XmlCollectionBase)((odxLib.VEHICLE_CONNECTOR_PIN_REFS)SrcPhysicalVehicleLink.VEHICLE_CONNECTOR_PIN_REFS).VEHICLE_CONNECTOR_PIN_REF).Count > 0)
                        {
                            for (int k = 0; k < ((LiquidTechnologies.Runtime.XmlCollectionBase)((odxLib.VEHICLE_CONNECTOR_PIN_REFS)((odxLib.PHYSICAL_VEHICLE_LINK)SrcPhysicalVehicleLink).VEHICLE_CONNECTOR_PIN_REFS).VEHICLE_CONNECTOR_PIN_REF).Count; k++)
                            {
                                PhysicalVehicleLink.FVehicleConnectorPinRefs.Add((string)((LiquidTechnologies.Runtime.XmlTemplatedCollectionBase<ODXLINK>)((odxLib.VEHICLE_CONNECTOR_PIN_REFS)((odxLib.PHYSICAL_VEHICLE_LINK)SrcPhysicalVehicleLink).VEHICLE_CONNECTOR_PIN_REFS).VEHICLE_CONNECTOR_PIN_REF)[k].ID_REF);
                            }
                        }
                        #endregion

                        VehicleInformation.FPhysicalVehicleLinks.Add(PhysicalVehicleLink);
                    }
                }
                #endregion
                #region Information Component Refs
                if (SrcVehicleInformation.INFO_COMPONENT_REFS != null)
                {
                    for (int i = 0; i < ((LiquidTechnologies.Runtime.XmlCollectionBase)((odxLib.INFO_COMPONENT_REFS)((odxLib.VEHICLE_INFORMATION)SrcVehicleInformation).INFO_COMPONENT_REFS).INFO_COMPONENT_REF).Count; i++)
                    {
                        VehicleInformation.FInformationComponentRefs.Add((string)((LiquidTechnologies.Runtime.XmlTemplatedCollectionBase<ODXLINK>)((odxLib.INFO_COMPONENT_REFS)((odxLib.VEHICLE_INFORMATION)SrcVehicleInformation).INFO_COMPONENT_REFS).INFO_COMPONENT_REF)[i].ID_REF);
                    }
                }
                #endregion
            }
        }


        public static bool checkExisting(TVehicleInformations ADstVehicleInformations, string AShortName, string ALongName)
        {
            for (int i = 0; i < ((List<TVehicleInformation>)ADstVehicleInformations.FVehicleInformationList).Count; i++)
            {
                if ((((string)ADstVehicleInformations.FVehicleInformationList[i].FShortName == (string)AShortName)) && (((string)ADstVehicleInformations.FVehicleInformationList[i].FLongName == (string)ALongName)))
                {
                    return true;
                }
            }
            return false;
        }

    }
}
