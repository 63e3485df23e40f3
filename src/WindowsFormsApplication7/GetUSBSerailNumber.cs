/*
 * Lists the serial numbers of plugged-in USB disks by reading the link names under
 * /dev/disk/by-id. It returns an empty list when that folder does not exist.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace WindowsFormsApplication7
{
    /// <summary>
    /// 读取本机所插U盘的序列号（Linux: /dev/disk/by-id 下的 usb-厂商_型号_序列号-0:0）
    /// </summary>
    public class GetUSBSerailNumber
    {
        private const string byid = "/dev/disk/by-id";

        public List<string> matchDriveLetterWithSerial()
        {
            List<string> serials = new List<string>();
            if (!Directory.Exists(byid))
            {
                return serials;
            }
            foreach (string link in Directory.GetFiles(byid, "usb-*"))
            {
                string name = Path.GetFileName(link);
                // Partition links (…-partN) name the same disk as its whole-disk link, so they are
                // skipped.
                if (name.Contains("-part"))
                {
                    continue;
                }
                // The serial is the text between the last '_' and the last '-'. For
                // usb-Maker_Model_ABC123-0:0, cutting at the last '-' gives
                // usb-Maker_Model_ABC123, and taking what follows the last '_' gives ABC123.
                string serial = name.Substring(0, name.LastIndexOf('-'));
                serial = serial.Substring(serial.LastIndexOf('_') + 1);
                if (!serials.Contains(serial))
                {
                    serials.Add(serial);
                }
            }
            return serials;
        }
    }
}
