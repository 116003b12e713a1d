/*
 * Fills a newspaper header with its title and date, numbering the issue as startShape plus the
 * days since Unit.StartTime.
 */
using DG.Tweening;
using MellaZo;
using UnityEngine;
using UnityEngine.UI;

public class NewPaperPanel : MonoBehaviour
{
    public int startShape;
    public Text labtitle;
    public Text labtime;
    public void InitShow(NewPaperData data)
    {
        labtitle.text = data.title;
        labtime.text = $"{data.time.ToCnString()}  第{startShape + (data.time - Unit.StartTime).TotalDays}期";
    }
}
