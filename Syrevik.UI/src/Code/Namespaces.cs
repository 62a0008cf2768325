// Namespaces named in usings of this assembly (FrmTemperatureDetail.cs, FrmStatusTemps.cs);
// nothing from them is used.
namespace Syrevik.UI.Controls
{
}

namespace Syrevik.Utils.General
{
}
