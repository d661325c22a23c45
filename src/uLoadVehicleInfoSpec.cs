/*
 * Copies parsed ODX vehicle-info data from the odxLib object model into the program's own
 * T-prefixed classes. LoadInfoComponents and LoadVehicleInformations each append to a destination
 * list that may already hold entries from earlier calls, and each skips source entries that are
 * already present. Info components are matched by ID; vehicle informations are matched by their
 * short and long name together. Each vehicle information is deep-copied with its connectors, pins,
 * logical links, physical links and info-component references. Document references inside logical
 * links are delegated to uLoadDiagLayerContainer.LoadDocRef.
 */
namespace NormeRen
{
    using odxLib;

    public class uLoadVehicleInfoSpec
    {

        /// <summary>
        /// Appends each source info component whose ID is not yet in ADstInfoComponents, so the
        /// method can be called repeatedly with several sources. A null source leaves the
        /// destination unchanged. Duplicates inside one source are also dropped, because each new
        /// entry is added before the next one is checked.
        /// </summary>
        public static void LoadInfoComponents(TInfoComponents ADstInfoComponents, INFO_COMPONENTS ASrcInfoComponents)
        {
            if (ASrcInfoComponents == null)
            {
                return;
            }
            for (int i = 0; i < ASrcInfoComponents.INFO_COMPONENT.Count; i++)
            {
                IINFO_COMPONENT SrcInfoComponent;
                TInfoComponent InfoComponent;
                SrcInfoComponent = ASrcInfoComponents.INFO_COMPONENT[i];
                // Only the ID decides a duplicate, so a later component with the same ID but other
                // names is ignored rather than merged.
                if (checkExisting(ADstInfoComponents, SrcInfoComponent.ID))
                {
                    continue;
                }
                InfoComponent = new TInfoComponent();
                InfoComponent.FID = SrcInfoComponent.ID;
                InfoComponent.FShortName = SrcInfoComponent.SHORT_NAME;
                // A missing LONG_NAME becomes the empty string, so FLongName is never null for
                // loaded components.
                if (SrcInfoComponent.LONG_NAME != null)
                {
                    InfoComponent.FLongName = SrcInfoComponent.LONG_NAME.PrimitiveValue;
                }
                else
                {
                    InfoComponent.FLongName = "";
                }
                // Stores the runtime class name of the source object, so a subtype of
                // INFO_COMPONENT is recorded under its concrete type rather than the interface.
                InfoComponent.FXSIType = SrcInfoComponent.GetType().Name;
                ADstInfoComponents.FInfoComponentList.Add(InfoComponent);
            }
        }


        /// <summary>
        /// Linear scan over the destination list, so loading n components costs about n squared
        /// comparisons. AID is cast to string and compared with string ==, which compares values,
        /// not references.
        /// </summary>
        private static bool checkExisting(TInfoComponents ADstInfoComponents, object AID)
        {
            for (int i = 0; i < ADstInfoComponents.FInfoComponentList.Count; i++)
            {
                if (ADstInfoComponents.FInfoComponentList[i].FID == (string)AID)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Deep-copies each source vehicle information into ADstVehicleInformations unless one with
        /// the same short and long name already exists. A null source leaves the destination
        /// unchanged.
        /// </summary>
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
            for (int j = 0; j < ASrcVehicleInformations.VEHICLE_INFORMATION.Count; j++)
            {
                SrcVehicleInformation = ASrcVehicleInformations.VEHICLE_INFORMATION[j];
                // The long name is resolved before the duplicate check because the check compares
                // it; a null LONG_NAME is compared as "".
                if (SrcVehicleInformation.LONG_NAME != null)
                {
                    LongName = SrcVehicleInformation.LONG_NAME.PrimitiveValue;
                }
                else
                {
                    LongName = "";
                }
                // A duplicate is skipped whole: its connectors, links and refs are not merged into
                // the existing entry.
                if (checkExisting(ADstVehicleInformations, SrcVehicleInformation.SHORT_NAME, LongName))
                {
                    continue;
                }
                VehicleInformation = new TVehicleInformation();
                VehicleInformation.FShortName = SrcVehicleInformation.SHORT_NAME;
                VehicleInformation.FLongName = LongName;
                // The entry is added to the list before its children are filled in. Because the
                // list holds a reference to the same object, the children added below still show
                // up in it.
                ADstVehicleInformations.FVehicleInformationList.Add(VehicleInformation);

                #region Vehicle Connectors
                // Connectors keep their source order, and each connector gets its pins in source
                // order before it is attached to the vehicle information.
                if (SrcVehicleInformation.VEHICLE_CONNECTORS.VEHICLE_CONNECTOR.Count > 0)
                {
                    for (int i = 0; i < SrcVehicleInformation.VEHICLE_CONNECTORS.VEHICLE_CONNECTOR.Count; i++)
                    {
                        SrcVehicleConnector = SrcVehicleInformation.VEHICLE_CONNECTORS.VEHICLE_CONNECTOR[i];
                        VehicleConnector = new TVehicleConnector();
                        VehicleConnector.FLongName = (SrcVehicleConnector.LONG_NAME != null) ? SrcVehicleConnector.LONG_NAME.PrimitiveValue : "";
                        VehicleConnector.FShortName = SrcVehicleConnector.SHORT_NAME;

                        #region Vehicle Connector Pin
                        if (SrcVehicleConnector.VEHICLE_CONNECTOR_PINS.VEHICLE_CONNECTOR_PIN.Count > 0)
                        {
                            for (int k = 0; k < SrcVehicleConnector.VEHICLE_CONNECTOR_PINS.VEHICLE_CONNECTOR_PIN.Count; k++)
                            {
                                SrcVehicleConnectorPin = SrcVehicleConnector.VEHICLE_CONNECTOR_PINS.VEHICLE_CONNECTOR_PIN[k];
                                VehicleConnectorPin = new TVechileConnectorPin();
                                VehicleConnectorPin.FID = SrcVehicleConnectorPin.ID;
                                VehicleConnectorPin.FShortName = SrcVehicleConnectorPin.SHORT_NAME;
                                VehicleConnectorPin.FLongName = (SrcVehicleConnectorPin.LONG_NAME != null) ? SrcVehicleConnectorPin.LONG_NAME.PrimitiveValue : "";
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
                // Unlike connectors, LOGICAL_LINKS is optional and checked for null; when it is
                // absent, FLogicalLinks keeps whatever TLogicalLink's constructor gives it.
                if (SrcVehicleInformation.LOGICAL_LINKS != null)
                {
                    for (int i = 0; i < SrcVehicleInformation.LOGICAL_LINKS.LOGICAL_LINK.Count; i++)
                    {
                        SrcLogicalLink = SrcVehicleInformation.LOGICAL_LINKS.LOGICAL_LINK[i];
                        LogicalLink = new TLogicalLink();
                        LogicalLink.FID = SrcLogicalLink.ID;
                        LogicalLink.FShortName = SrcLogicalLink.SHORT_NAME;
                        LogicalLink.FLongName = (SrcLogicalLink.LONG_NAME != null) ? SrcLogicalLink.LONG_NAME.PrimitiveValue : "";
                        // Only the ID_REF string of the physical link is kept; it is not resolved
                        // to a TPhysicalVehicleLink object here.
                        LogicalLink.FPhysicalVehicleLinkRef = SrcLogicalLink.PHYSICAL_VEHICLE_LINK_REF.ID_REF;

                        #region Protocol Ref
                        // The protocol ref is loaded for every logical link, with the
                        // preconstructed FProtocolRef passed as the destination.
                        uLoadDiagLayerContainer.LoadDocRef(LogicalLink.FProtocolRef, SrcLogicalLink.PROTOCOL_REF);
                        #endregion
                        #region Functional Group Ref
                        // The functional-group and base-variant refs are optional; when absent,
                        // the destination ref objects are left as constructed.
                        if (SrcLogicalLink.FUNCTIONAL_GROUP_REF != null)
                        {
                            uLoadDiagLayerContainer.LoadDocRef(LogicalLink.FFunctionalGroupRef, SrcLogicalLink.FUNCTIONAL_GROUP_REF);
                        }
                        #endregion
                        #region Base Variant Ref
                        if (SrcLogicalLink.BASE_VARIANT_REF != null)
                        {
                            uLoadDiagLayerContainer.LoadDocRef(LogicalLink.FBaseVariantRef, SrcLogicalLink.BASE_VARIANT_REF);
                        }
                        #endregion

                        #region Link Comparam Refs
                        if (SrcLogicalLink.LINK_COMPARAM_REFS != null)
                        {
                            for (int k = 0; k < SrcLogicalLink.LINK_COMPARAM_REFS.LINK_COMPARAM_REF.Count; k++)
                            {
                                LinkComparamRef = SrcLogicalLink.LINK_COMPARAM_REFS.LINK_COMPARAM_REF[k];
                                LinkCompramRef = new TLinkCompramRef();
                                LinkCompramRef.FIDRef = LinkComparamRef.ID_REF;
                                LinkCompramRef.FDocRef = LinkComparamRef.DOCREF;
                                // DOCTYPE is nullable. When it is present, its numeric value is
                                // cast straight to EDocTypes, so the two enums must share numeric
                                // values; when it is absent, the type is EDocTypes.Undef.
                                LinkCompramRef.FDocType = (LinkComparamRef.DOCTYPE != null) ? (EDocTypes)LinkComparamRef.DOCTYPE.Value : EDocTypes.Undef;
                                LogicalLink.FLinkComparamRefs.Add(LinkCompramRef);
                            }
                        }
                        #endregion

                        #region ECU Proxy Refs
                        if (SrcLogicalLink.ECU_PROXY_REFS != null)
                        {
                            for (int k = 0; k < SrcLogicalLink.ECU_PROXY_REFS.ECU_PROXY_REF.Count; k++)
                            {
                                // A fresh TDocRefDef is built for each proxy ref, so every list
                                // entry is its own object and none is shared.
                                TDocRefDef SrcDocRef;
                                SrcDocRef = new TDocRefDef();
                                uLoadDiagLayerContainer.LoadDocRef(SrcDocRef, SrcLogicalLink.ECU_PROXY_REFS.ECU_PROXY_REF[k]);
                                LogicalLink.FECUProxyRefs.Add(SrcDocRef);
                            }
                        }
                        #endregion

                        VehicleInformation.FLogicalLinks.Add(LogicalLink);
                    }
                }
                #endregion
                #region Physical Vehicle Links
                // Physical links are copied after logical links, so FPhysicalVehicleLinkRef values
                // above are plain IDs that can point at entries added here.
                if (SrcVehicleInformation.PHYSICAL_VEHICLE_LINKS.PHYSICAL_VEHICLE_LINK.Count > 0)
                {
                    for (int i = 0; i < SrcVehicleInformation.PHYSICAL_VEHICLE_LINKS.PHYSICAL_VEHICLE_LINK.Count; i++)
                    {
                        SrcPhysicalVehicleLink = SrcVehicleInformation.PHYSICAL_VEHICLE_LINKS.PHYSICAL_VEHICLE_LINK[i];
                        PhysicalVehicleLink = new TPhysicalVehicleLink();
                        PhysicalVehicleLink.FID = SrcPhysicalVehicleLink.ID;
                        PhysicalVehicleLink.FType = SrcPhysicalVehicleLink.TYPE;
                        PhysicalVehicleLink.FShortName = SrcPhysicalVehicleLink.SHORT_NAME;
                        PhysicalVehicleLink.FLongName = (SrcPhysicalVehicleLink.LONG_NAME != null) ? SrcPhysicalVehicleLink.LONG_NAME.PrimitiveValue : "";

                        #region VehicleConnectorPinRef
                        // Pin refs are stored as ID_REF strings only; matching them to pins in
                        // FVehicleConnectors is left to the code that reads them.
                        if (SrcPhysicalVehicleLink.VEHICLE_CONNECTOR_PIN_REFS.VEHICLE_CONNECTOR_PIN_REF.Count > 0)
                        {
                            for (int k = 0; k < SrcPhysicalVehicleLink.VEHICLE_CONNECTOR_PIN_REFS.VEHICLE_CONNECTOR_PIN_REF.Count; k++)
                            {
                                PhysicalVehicleLink.FVehicleConnectorPinRefs.Add(SrcPhysicalVehicleLink.VEHICLE_CONNECTOR_PIN_REFS.VEHICLE_CONNECTOR_PIN_REF[k].ID_REF);
                            }
                        }
                        #endregion

                        VehicleInformation.FPhysicalVehicleLinks.Add(PhysicalVehicleLink);
                    }
                }
                #endregion
                #region Information Component Refs
                // Info-component refs are kept as IDs, which can be looked up against the FID
                // values that LoadInfoComponents stores.
                if (SrcVehicleInformation.INFO_COMPONENT_REFS != null)
                {
                    for (int i = 0; i < SrcVehicleInformation.INFO_COMPONENT_REFS.INFO_COMPONENT_REF.Count; i++)
                    {
                        VehicleInformation.FInformationComponentRefs.Add(SrcVehicleInformation.INFO_COMPONENT_REFS.INFO_COMPONENT_REF[i].ID_REF);
                    }
                }
                #endregion
            }
        }


        /// <summary>
        /// Two entries count as the same only if both names match with string ==. For example,
        /// short name "VI1" with long name "" and "VI1" with "Car" are both kept, while a second
        /// "VI1"/"" is rejected. Like the other overload, this is a linear scan.
        /// </summary>
        public static bool checkExisting(TVehicleInformations ADstVehicleInformations, string AShortName, string ALongName)
        {
            for (int i = 0; i < ADstVehicleInformations.FVehicleInformationList.Count; i++)
            {
                if (ADstVehicleInformations.FVehicleInformationList[i].FShortName == AShortName && ADstVehicleInformations.FVehicleInformationList[i].FLongName == ALongName)
                {
                    return true;
                }
            }
            return false;
        }

    }
}
