using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Localization.Tables;

public class LocalizedStringUser : MonoBehaviour
{
    [SerializeField]
    private UnityEngine.Localization.LocalizedStringTable _localizedStringTable;

    private StringTable _currentStringTable;

    /// <summary>
    /// Runs as a coroutine so the table can finish loading before any entry is read.
    /// </summary>
    IEnumerator Start()
    {
        // Get the table and wait one step before using it.
        var tableLoading = _localizedStringTable.GetTable();
        yield return tableLoading;

        // Set the current string table to the one just loaded.
        _currentStringTable = tableLoading;

        // Reads one entry by key; the key must exist in the loaded table.
        Debug.Log(_currentStringTable["Scene1-D1-P1"].LocalizedValue);
    }
}
