/*
 * Persists the item table in PlayerPrefs under one key, as a Base64 string of a BinaryFormatter
 * image. Other code requests work through the static saveData and loadData flags, which Update
 * services on its next frame and then clears. OnDisable writes the table again when ableSaveChk is
 * set. Loading copies back only each item's AMOUNT into GM.item_DB, and deserialization goes
 * through SaveDataBinder, which rejects any type outside the item table's shapes.
 */
using UnityEngine;
using System.Collections.Generic;
[System.Serializable]
public class GMDBMgr : MonoBehaviour
{
	public static bool saveData;
	public static bool loadData;
	public static bool ableSaveChk;

	Dictionary<int, ItemInfo> saveGDB = new Dictionary<int, ItemInfo>();

	void Awake()
	{

	}
	void OnEnable()
	{
	}
	// Use this for initialization
	void Start()
	{
		saveData = false;
		ableSaveChk = false;
	}
	// Update is called once per frame
	void Update()
	{
		if (saveData == true)
		{
			SaveData();
			saveData = false;
		}

		if (loadData == true)
		{
			LoadData();
			loadData = false;
		}


	}

	void LoadData()
	{
		if (PlayerPrefs.HasKey("MemStrGDB"))
		{
			//사용자의 저장된 게임 데이터를 불러옴
			string str = PlayerPrefs.GetString("MemStrGDB");
			byte[] serializedData = System.Convert.FromBase64String(str);

			System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(serializedData);
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			binaryFormatter.Binder = new SaveDataBinder();
			saveGDB = (Dictionary<int, ItemInfo>)binaryFormatter.Deserialize(memoryStream);
			// Copies AMOUNT for keys 0 to 113 only; the other ItemInfo fields keep the values
			// GM.item_DB already holds. A key missing from either dictionary throws.
			for (int i = 0; i < 114; i++)
			{
				GM.item_DB[i].AMOUNT = saveGDB[i].AMOUNT;
			}

		}


	}

	void SaveData()
	{


		// Reference assignment, so the live GM.item_DB dictionary is serialized rather than a
		// copy.
		saveGDB = GM.item_DB;

		System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
		System.IO.MemoryStream stream = new System.IO.MemoryStream();
		formatter.Serialize(stream, saveGDB);

		string str = System.Convert.ToBase64String(stream.GetBuffer());
		PlayerPrefs.SetString("MemStrGDB", str);


		PlayerPrefs.Save();
	}

		void OnDisable()
		{
		if (ableSaveChk == true)
		{
			saveGDB = GM.item_DB;

			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			formatter.Serialize(stream, saveGDB);

			string str = System.Convert.ToBase64String(stream.GetBuffer());
			PlayerPrefs.SetString("MemStrGDB", str);


			PlayerPrefs.Save();
		}
		}


}

// Only lets the saved item table and its collection types be read back.
sealed class SaveDataBinder : System.Runtime.Serialization.SerializationBinder
{
	public override System.Type BindToType(string assemblyName, string typeName)
	{
		// Type.GetType returns null when the name cannot be resolved, and IsAllowed rejects null.
		System.Type type = System.Type.GetType(typeName + ", " + assemblyName);
		if (IsAllowed(type))
		{
			return type;
		}
		// Throwing here aborts the whole Deserialize call in LoadData, so no part of the save is
		// applied.
		throw new System.Runtime.Serialization.SerializationException("Type not allowed in save data: " + typeName);
	}

	static bool IsAllowed(System.Type type)
	{
		if (type == null)
			return false;
		if (type.IsArray)
			return IsAllowed(type.GetElementType());
		if (type == typeof(ItemInfo) || type == typeof(int) || type == typeof(string))
			return true;
		// A generic type from System.Collections.Generic passes only if every type argument
		// passes. For example, Dictionary<int, ItemInfo> passes while List<object> fails.
		if (type.IsGenericType && type.Namespace == "System.Collections.Generic")
		{
			foreach (System.Type arg in type.GetGenericArguments())
			{
				if (!IsAllowed(arg))
					return false;
			}
			return true;
		}
		return false;
	}
}
