/*
 * Describes one photo by product ID, a second product number, a photo ID and a file name, each a
 * direct get/set over a private field with no validation.
 */
using System;

namespace PrisaFen.Service.Data
{
    class PhotoData
    {
        private int productId = 0;
        private int productidNo = 0;
        private int photoid = 0;
        /// <summary>
        /// fileName is declared as System.String, which is identical to string; it starts empty,
        /// while the int fields start at 0.
        /// </summary>
        private String fileName = "";

        /// <summary>
        /// 製品ＩＤ。
        /// </summary>
        public int ProductId
        {
            get { return productId; }
            set { productId = value; }
        }
        /// <summary>
        /// 製品ＩＤ。
        /// </summary>
        public int ProductidNo
        {
            get { return productidNo; }
            set { productidNo = value; }
        }
        /// <summary>
        /// 写真ＩＤ。
        /// </summary>
        public int Photoid
        {
            get { return photoid; }
            set { photoid = value; }
        }
        /// <summary>
        /// ファイル名称。
        /// </summary>
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }
    }
}
