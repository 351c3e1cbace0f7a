using System;
using System.Data;
using System.IO;
using System.Linq;

namespace Scan2PDF
{
	// The categories: Categories.xml beside the program holds each category's name and the folder
	// its PDFs go to.
	internal static class MdlXml
	{
		private static readonly string ProgramFolder = AppDomain.CurrentDomain.BaseDirectory;

		internal static readonly string XmlPath = Path.Combine(ProgramFolder, "Categories.xml");

		// Reads the categories into table "Category" with the columns Name and Path.
		internal static DataTable LoadCategories()
		{
			DataSet ds = new DataSet("Categories");
			DataTable dt = ds.Tables.Add("Category");
			dt.Columns.Add("Name", typeof(string));
			dt.Columns.Add("Path", typeof(string));
			if (File.Exists(XmlPath)) ds.ReadXml(XmlPath, XmlReadMode.IgnoreSchema);
			return dt;
		}

		// A row with no name is no category and is not saved.
		internal static void SaveCategories(DataTable categories)
		{
			foreach (DataRow dr in categories.Select("Name IS NULL OR Name = ''")) dr.Delete();
			categories.DataSet.WriteXml(XmlPath);
		}

		internal static string[] GetNames()
		{
			return LoadCategories().Rows.Cast<DataRow>().Select(dr => dr["Name"].ToString()).ToArray();
		}

		// A relative folder lies in the program's folder. An unknown name gives an empty string.
		internal static string GetPathByName(string name)
		{
			foreach (DataRow dr in LoadCategories().Rows)
			{
				if (dr["Name"].ToString() == name) return Path.Combine(ProgramFolder, dr["Path"].ToString());
			}
			return "";
		}
	}
}
