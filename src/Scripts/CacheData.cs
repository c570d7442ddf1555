/*
 * Holds local music and sound switches; refreshData writes the shared AppGame.app.cacheData
 * instance, not this object, as JSON to a text file.
 */
using System;
using RenneVo.Data;
using UnityEngine;

/// <summary>
/// 本地缓存数据
/// </summary>
[System.Serializable]
public class CacheData
{
    public bool musicEnabled = true;
    public bool soundEffctEnabled = true;

    /// <summary>
    /// 刷新本地数据
    /// </summary>
    public void refreshData()
    {
        string fileName = "_cache_data.txt";
        string data = JsonUtility.ToJson(AppGame.app.cacheData);
        DataBaseTool.WriteTXT(data, fileName);
    }
}
