/*
 * Loads an XML item table from the Android package's assets when the component starts, then parses
 * it into item records. A coroutine waits for the WWW download, then hands the text to Interpret.
 * Interpret builds one ItemInfo per child element of the Item_Monster root and adds each one to
 * the shared ItemManager_Monster instance.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.IO;

public class ItemParse_Monster : MonoBehaviour
{
    string m_strName = "Data.xml";

    // Use this for initialization
    void Start()
    {
        StartCoroutine(Process());
    }

    // Update is called once per frame
    void Update()
    {

    }

    IEnumerator Process()
    {
        // The jar:file URL with "!/assets/" points inside the application archive, so this path
        // only resolves in Android builds.
        string strPath = "jar:file://" + Application.dataPath + "!/assets/" + m_strName;
        WWW www = new WWW(strPath);

        yield return www;

        Interpret(www.text);
    }

    void Interpret(string _strSource)
    {
        StringReader sr = new StringReader(_strSource);

        // Discards the first character before parsing; if the remaining text is not valid XML, the
        // catch parses the full text instead.
        sr.Read();

        XmlDocument XmlDoc = new XmlDocument();
        try
        {
            XmlDoc.LoadXml(sr.ReadToEnd());
        }
        catch (System.Exception)
        {
            XmlDoc.LoadXml(_strSource);
        }

        // SelectNodes on the document matches only a root element named Item_Monster, so any other
        // root name yields no records.
        XmlNodeList xmlNodeList = XmlDoc.SelectNodes("Item_Monster");
        foreach (XmlNode xmlNode in xmlNodeList)
        {

            if (xmlNode.Name.Equals("Item_Monster") == true)
            {
                if (xmlNode.HasChildNodes == true)
                {
                    foreach (XmlNode node in xmlNode.ChildNodes)
                    {
                        ItemInfo record = new ItemInfo();

                        // A missing attribute makes GetNamedItem return null and the access throw,
                        // and non-numeric text makes int.Parse throw, which ends the parsing of
                        // all later records.
                        record.ID = int.Parse(node.Attributes.GetNamedItem("id").Value);
                        record.AMOUNT = int.Parse(node.Attributes.GetNamedItem("amount").Value);
                        record.TEXT = node.Attributes.GetNamedItem("text").Value;
                        record.ENG = node.Attributes.GetNamedItem("eng").Value;
                        record.COUNT = int.Parse(node.Attributes.GetNamedItem("count").Value);
                        record.GRADE = int.Parse(node.Attributes.GetNamedItem("grade").Value);
 
                        ItemManager_Monster.INSTANCE.AddItem(record);
                    }
                }
            }
        }
    }
}
