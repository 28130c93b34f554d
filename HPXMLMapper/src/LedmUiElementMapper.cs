using Com.HP.HPXML.DD.LEDMObjects;

namespace Com.HP.HPXML.Mapper
{
    /// <summary>
    /// Base for mappers that read and write settings through the embedded data model.
    /// </summary>
    public abstract class LedmUiElementMapper : UiElementMapper
    {
        /// <summary>
        /// A default constructor for classes that extend this class. 
        /// </summary>
        protected LedmUiElementMapper()
            : base(null)
        {
        }

        /// <summary>
        /// A constructor that allows classes that extend this class to supply the object manager used for communication.
        /// </summary>
        /// <param name="xmlObjManager">The object manager to use.</param>
        protected LedmUiElementMapper(Com.HP.HPXML.XmlObjectManager xmlObjManager)
            : base(xmlObjManager)
        {
        }

        /// <summary>
        /// The address is passed through unchanged to the object manager.
        /// </summary>
        protected void DeleteRequest(string url)
        {
            ObjectManager.DeleteRequest(url);
        }

        /// <summary>
        /// A helper method for classes that derive from this class to commit the changes that they have made.
        /// </summary>
        /// <param name="xmlDataObject">The data object containing the new values.</param>
        /// <param name="setMethod">Direction of data flow.</param>
        protected void WriteSettings(LowEndDataModel xmlDataObject, XmlObjectManager.SetType setMethod)
        {
            // A null data object is skipped silently and nothing is sent.
            if (xmlDataObject != null)
            {
                // Each flag asks for one field to be taken from what the device currently holds,
                // replacing whatever the caller set. The device's tree object is fetched only when
                // at least one flag is set, so a plain write makes no extra read.
                if (xmlDataObject.DoGetEnabledApplicationsFromDevice || xmlDataObject.DoGetEnabledFeaturesFromDevice || xmlDataObject.DoGetEnabledIpVersionsFromDevice)
                {
                     // The copying runs before the set call so that the written object carries the
                     // device's enabled lists. Moving it after the set would send the caller's
                     // values instead.
                     System.Type type = xmlDataObject.GetType();
                     // The tree object is looked up by the runtime type of the data object, so a
                     // derived settings class gets its own matching tree entry. The cast assumes
                     // that entry is a LowEndDataModel.
                     LowEndDataModel treeObject = (LowEndDataModel)ObjectManager.GetTreeObject(type);
                     if (xmlDataObject.DoGetEnabledApplicationsFromDevice)
                     {
                         xmlDataObject.EnabledApplications = treeObject.EnabledApplications;  
                     }
                     
                     if (xmlDataObject.DoGetEnabledFeaturesFromDevice)
                     {
                         xmlDataObject.EnabledFeatures = treeObject.EnabledFeatures;  
                     }

                     if (xmlDataObject.DoGetEnabledIpVersionsFromDevice)
                     {
                         xmlDataObject.EnabledIPVersions = treeObject.EnabledIPVersions;  
                     }
                }

                ObjectManager.SetLedmObject(xmlDataObject, setMethod);
            }
        }

        /// <summary>
        /// Writes the object to the given address rather than the one the object manager would
        /// choose. This assumes the object manager is a LedmXmlObjectManager, since the cast fails
        /// otherwise.
        /// </summary>
        protected void WriteSettings(string url, LowEndDataModel xmlDataObject, XmlObjectManager.SetType setMethod)
        {
            if (xmlDataObject != null)
            {
                if (xmlDataObject.DoGetEnabledApplicationsFromDevice || xmlDataObject.DoGetEnabledFeaturesFromDevice || xmlDataObject.DoGetEnabledIpVersionsFromDevice)
                {
                     System.Type type = xmlDataObject.GetType();
                    LowEndDataModel treeObject = (LowEndDataModel)ObjectManager.GetTreeObject(type);
                     if (xmlDataObject.DoGetEnabledApplicationsFromDevice)
                     {
                         xmlDataObject.EnabledApplications = treeObject.EnabledApplications;  
                     }

                     if (xmlDataObject.DoGetEnabledFeaturesFromDevice)
                     {
                         xmlDataObject.EnabledFeatures = treeObject.EnabledFeatures;  
                     }

                     if (xmlDataObject.DoGetEnabledIpVersionsFromDevice)
                     {
                         xmlDataObject.EnabledIPVersions = treeObject.EnabledIPVersions;  
                     }
                }

                ((LedmXmlObjectManager)ObjectManager).SetLedmObject(url, xmlDataObject, setMethod);
            }
        }

        /// <summary>
        /// A helper method for classes that derive from this class to commit the changes that they have made.
        /// </summary>
        /// <param name="xmlDataObjects">The data objects containing the new values.</param>
        /// <param name="setMethod">Direction of data flow.</param>
        protected void WriteSettings(LowEndDataModel[] xmlDataObjects, XmlObjectManager.SetType setMethod)
        {
            // Each object is written by its own set call, in array order, with its own device read
            // when its flags ask for one. Null entries are skipped, but a null array throws before
            // anything is written.
            foreach (LowEndDataModel xmlDataObject in xmlDataObjects)
            {
                if (xmlDataObject != null)
                {
                    if (xmlDataObject.DoGetEnabledApplicationsFromDevice || xmlDataObject.DoGetEnabledFeaturesFromDevice || xmlDataObject.DoGetEnabledIpVersionsFromDevice)
                    {
                         System.Type type = xmlDataObject.GetType();
                         LowEndDataModel treeObject = (LowEndDataModel)ObjectManager.GetTreeObject(type);
                         if (xmlDataObject.DoGetEnabledApplicationsFromDevice)
                         {
                             xmlDataObject.EnabledApplications = treeObject.EnabledApplications;  
                         }

                         if (xmlDataObject.DoGetEnabledFeaturesFromDevice)
                         {
                             xmlDataObject.EnabledFeatures = treeObject.EnabledFeatures;  
                         }

                         if (xmlDataObject.DoGetEnabledIpVersionsFromDevice)
                         {
                             xmlDataObject.EnabledIPVersions = treeObject.EnabledIPVersions;  
                         }
                    }
                    ObjectManager.SetLedmObject(xmlDataObject, setMethod);
                }
            }
        }
    }
}
