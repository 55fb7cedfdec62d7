/*
 * Another empty PaletteBase subclass; it differs from the base only by type.
 */
namespace App.Data;

public class DefaultPalette : PaletteBase
{

}
