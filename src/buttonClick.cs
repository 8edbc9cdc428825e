using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// The lobby's menu: opens and closes its windows and the shared alert popups.
/// </summary>
public class buttonClick : MonoBehaviour {

    public static buttonClick bc;

    public bool alertWindow_isOpened;
    public bool isWindow1Open;

    public GameObject window1;
    public GameObject window2;
    public GameObject window3;
    public GameObject window4;
    public GameObject window5;
    public GameObject window6;
    public GameObject window7;

    public GameObject alertMessage_window2;
    public Text alertMessage_message2;

    void Awake()
    {
        bc = this;
    }

    /// <summary>Hex MD5 of the UTF-8 text: the key that the rank pages check.</summary>
    public static string getMD5(string s)
    {
        byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(s));
        StringBuilder sb = new StringBuilder();
        foreach (byte b in hash)
            sb.Append(b.ToString("x2"));
        return sb.ToString();
    }

    public IEnumerator Rank_insert()
    {
        yield return null;
    }

    public IEnumerator rankUpdate()
    {
        yield return null;
    }
}
