using System.IO;
using System.Text.Json;
using UnityEngine;

/// <summary>
/// Stores InsTopObject under persistentDataPath and restores it at start. System.Text.Json is used
/// because the records carry static Ins fields, which LitJson would try to export.
/// </summary>
public class SaveAndLoadData
{
    public static SaveAndLoadData InsSaveLoad = new SaveAndLoadData();

    static readonly JsonSerializerOptions Options = new JsonSerializerOptions { IncludeFields = true };

    string SavePath
    {
        get { return Path.Combine(Application.persistentDataPath, "SaveData.json"); }
    }

    public void saveAll()
    {
        InsTopObject.Ins.refreshData();
        Directory.CreateDirectory(Application.persistentDataPath);
        File.WriteAllText(SavePath, JsonSerializer.Serialize(InsTopObject.Ins, Options));
    }

    /// <summary>
    /// Restores the saved record, if there is one, and makes its parts the current singletons.
    /// </summary>
    public void loadAll()
    {
        if (!File.Exists(SavePath))
        {
            return;
        }
        InsTopObject.Ins = JsonSerializer.Deserialize<InsTopObject>(File.ReadAllText(SavePath), Options);
        InsTopObject.Ins.loadData();
        // 배열이 새로 만들어졌으므로 리스트가 다시 그 배열을 가리키게 한다.
        InsTapjoyData.Ins.setSendThemeStep1PointPassList();
    }
}
