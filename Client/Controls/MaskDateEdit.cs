using DevExpress.XtraEditors;

namespace Client.Controls
{
    /// <summary>
    /// Поле даты, в которое дату вводят с клавиатуры по маске дд/мм/гг(гг), заданной в
    /// дизайнере; введённый текст становится датой при уходе с поля.
    /// </summary>
    public class MaskDateEdit : DateEdit
    {
    }
}
