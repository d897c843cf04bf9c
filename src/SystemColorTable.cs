using System.Windows.Forms;

/// <summary>
/// The colours of the program's tool strips and menus.
/// </summary>
internal sealed class SystemColorTable : ProfessionalColorTable
{
}
