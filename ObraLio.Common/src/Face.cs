/*
 * Builds the list of mood icons offered to users. Each file in the site's moodimg folder becomes
 * one img tag string, in the order Directory.GetFiles returns them.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using ObraLio.BusEntity;
using ObraLio.BusFacade;
using System.IO;

namespace ObraLio.Common
{
	/// <summary>
	/// Face 的摘要说明。
	/// </summary>
   
	public class Face
	{
		public Face()
		{
		}

        /// <summary>
        /// 读取表情文件
        /// </summary>
        /// <returns></returns>
        public static ArrayList getFaceList()
        {
            ArrayList vlist = new ArrayList();
            string rootpath = HttpContext.Current.Server.MapPath("~/moodimg/");
            string[] files = Directory.GetFiles(rootpath);
            foreach (string file in files)
                vlist.Add(string.Format("<img src='moodimg/{0}'/>", file.Substring(file.LastIndexOf(Path.DirectorySeparatorChar) + 1)));
            return vlist;

        }
	}
}
