using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ContinuePanel : MonoBehaviour
{
    public Text text;

    /// <summary>
    /// Counts the text down by one each second. At 0 the panel hides and the level fails.
    /// </summary>
    public void Play()
    {
        StartCoroutine(EFunc_倒计时());
    }

    IEnumerator EFunc_倒计时()
    {
        int count = int.Parse(text.text);
        while (count > 0)
        {
            yield return new WaitForSeconds(1);
            count--;
            text.text = count.ToString();
        }
        gameObject.SetActive(false);
        GameInit.Instance.Func_过关失败();
    }
}
