// Stand-in for WIA, Windows' scanner access through COM, with the members that Scan2PDF calls.
// Its one scanner takes its sheets from the feeder folder named by SCANNER_FEED (see Feeder).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Scanner;

namespace WIA
{
    public enum WiaDeviceType { ScannerDeviceType }

    public enum WiaImageIntent { UnspecifiedIntent }

    public enum WiaImageBias { MaximizeQuality }

    public static class FormatID
    {
        public static readonly string wiaFormatPNG = ImageFormat.Png.Guid.ToString("B").ToUpperInvariant();
    }

    public interface IDeviceManager
    {
        DeviceInfos DeviceInfos { get; }
    }

    public class DeviceManagerClass : IDeviceManager
    {
        public DeviceInfos DeviceInfos { get; } = new DeviceInfos();
    }

    public class DeviceInfos : IEnumerable
    {
        private readonly DeviceInfo[] mInfos = { new DeviceInfo() };

        public IEnumerator GetEnumerator() { return mInfos.GetEnumerator(); }
    }

    public class DeviceInfo
    {
        public WiaDeviceType Type { get { return WiaDeviceType.ScannerDeviceType; } }
    }

    public class Device
    {
        public Properties Properties { get; } = new Properties("Feeder Scanner");
    }

    public class Properties
    {
        private readonly Dictionary<object, Property> mProperties = new Dictionary<object, Property>();

        internal Properties(string name) { mProperties["Name"] = new Property(name); }

        public Property this[object index] { get { return mProperties[index]; } }
    }

    public class Property
    {
        private readonly object mValue;

        internal Property(object value) { mValue = value; }

        public object get_Value() { return mValue; }
    }

    public interface IItems : IEnumerable { }

    internal class Items : List<Item>, IItems { }

    public class Item
    {
        internal Bitmap Sheet;
    }

    public class ImageFile
    {
        private readonly byte[] mData;

        internal ImageFile(byte[] data) { mData = data; }

        public void SaveFile(string fileName) { File.WriteAllBytes(fileName, mData); }
    }

    public class CommonDialogClass
    {
        /// <summary>The one scanner attached is the one chosen.</summary>
        public Device ShowSelectDevice(WiaDeviceType deviceType, bool alwaysSelectDevice, bool cancelError)
        {
            return new Device();
        }

        /// <summary>Takes a sheet from the feeder; with no paper the scan is cancelled and gives null.</summary>
        public IItems ShowSelectItems(Device device, WiaImageIntent intent, WiaImageBias bias, bool singleSelect, bool useCommonUI, bool cancelError)
        {
            Bitmap sheet = Feeder.Take();
            if (sheet == null) return null;
            return new Items { new Item { Sheet = sheet } };
        }

        /// <summary>Gives the item's image in the format asked for.</summary>
        public object ShowTransfer(Item item, string formatID, bool cancelError)
        {
            using (MemoryStream output = new MemoryStream())
            {
                item.Sheet.Save(output, new ImageFormat(new Guid(formatID)));
                return new ImageFile(output.ToArray());
            }
        }
    }
}
