using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine;

namespace EVDAFEN
{
	/// <summary>
	/// Named key/value text pairs kept in one file of that name under Application.persistentDataPath.
	/// </summary>
	public class PersistentStorage
	{
		private String _path							= null;
		
		private Dictionary<String, String> _values		= null;
		
		public PersistentStorage(String pName)
		{
			_path							= Path.Combine(Application.persistentDataPath, pName);
			_values							= File.Exists(_path)
											? JsonSerializer.Deserialize<Dictionary<String, String>>(File.ReadAllText(_path))
											: new Dictionary<String, String>();
		}
		
		public Dictionary<String, String> GetAll()
		{
			return new Dictionary<String, String>(_values);
		}
		
		/// <summary>
		/// With pSave false the value reaches the file with the next save.
		/// </summary>
		public void Set(String pKey, String pValue, bool pSave)
		{
			_values[pKey] = pValue;
			
			if (pSave)
			{
				Save();
			}
		}
		
		public void Delete()
		{
			_values.Clear();
			Save();
		}
		
		private void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(_path));
			File.WriteAllText(_path, JsonSerializer.Serialize(_values));
		}
	}
}
