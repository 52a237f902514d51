using System;
using System.Collections.Generic;
using System.Drawing;

namespace SelneRia
{
    /// <summary>
    /// Pictures and names of the module models. The model data are the models that
    /// DevicePrimaryModel and DeviceCustomModel name; a model's picture is that of its series.
    /// </summary>
    public class DeviceInformationData
    {
        private static readonly Dictionary<string, DeviceModel> models = LoadModels();

        private readonly DeviceFactoryData factoryData;

        private DeviceInformationData(DeviceModel model)
        {
            this.factoryData = new DeviceFactoryData(model);
        }

        /// <summary>
        /// The model as it was made.
        /// </summary>
        public DeviceFactoryData FactoryData
        {
            get { return factoryData; }
        }

        /// <summary>
        /// The model's picture, a new copy that the caller owns.
        /// </summary>
        public Bitmap GetIcon()
        {
            Bitmap picture;
            switch (factoryData.Model.Series)
            {
                case DeviceType.EssPro:
                    picture = SelneRia.Themes.DeviceModels.ess_pro_256;
                    break;
                case DeviceType.EssOne:
                    picture = SelneRia.Themes.DeviceModels.ess_one_256;
                    break;
                case DeviceType.EssPro2:
                    picture = SelneRia.Themes.DeviceModels.ess_pro2_256;
                    break;
                default:
                    picture = SelneRia.Themes.DeviceModels.ess_onex_256;
                    break;
            }
            return new Bitmap(picture);
        }

        /// <summary>
        /// The model's skin for the settings window: its picture, without keys.
        /// </summary>
        public ProductSkin GetSkin()
        {
            Bitmap picture = GetIcon();
            return new ProductSkin("", picture, Brivono.Point2.Empty, new Rectangle(Point.Empty, picture.Size));
        }

        /// <summary>
        /// The data of the model of that name; a name that no model has throws
        /// NotSupportedException.
        /// </summary>
        public static DeviceInformationData LoadData(string modelName)
        {
            DeviceModel model;
            if (modelName == null || !models.TryGetValue(modelName, out model))
                throw new NotSupportedException("Unknown model: " + modelName);

            return new DeviceInformationData(model);
        }

        /// <summary>
        /// The 24-pixel menu icon of a model.
        /// </summary>
        public static Bitmap GetModelIcon24(string modelName)
        {
            return SelneRia.Themes.Resources.nav_engine_24;
        }

        private static Dictionary<string, DeviceModel> LoadModels()
        {
            var list = new Dictionary<string, DeviceModel>(StringComparer.OrdinalIgnoreCase);
            foreach (DevicePrimaryModel model in Enum.GetValues(typeof(DevicePrimaryModel)))
            {
                DeviceModel m = DeviceModelAttribute.From(model);
                list[m.Name] = m;
            }
            foreach (DeviceCustomModel model in Enum.GetValues(typeof(DeviceCustomModel)))
            {
                DeviceModel m = DeviceModelAttribute.From(model);
                list[m.Name] = m;
            }
            return list;
        }
    }
}
