using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Windows.Forms;
using TelvoLio.Core;

namespace TelvoLio.Controls
{
    /// <summary>
    /// Selects which predefined list a dropdown loads. Members have no explicit values, so their
    /// numbers follow declaration order; adding one anywhere but the end renumbers everything after
    /// it wherever the numbers are stored or compared.
    /// </summary>
    public enum ComboTypeEnum
    {
        /// <summary>
        /// Default first member, value 0, so an unset combo type means a plain list with no
        /// predefined source.
        /// </summary>
        Normal,
        /// <summary>
        /// Список типов получения оружия
        /// </summary>
        AcquireType,
        /// <summary>
        /// Список типов рассрочки
        /// </summary>
        Cadence,
        /// <summary>
        /// Список городов
        /// </summary>
        City,
        /// <summary>
        /// Список покупателей, принадлежащих лицензии
        /// </summary>
        Customer,
        /// <summary>
        /// Список штатов
        /// </summary>
        State,
        /// <summary>
        /// Список поставщиков
        /// </summary>
        Vendor,
        /// <summary>
        /// Типы огнестрела
        /// </summary>
        FirearmType,
        /// <summary>
        /// Список округов
        /// </summary>
        County,
        /// <summary>
        /// Список ID оружия
        /// </summary>
        ID,
        /// <summary>
        /// Список событий лицензией
        /// </summary>
        Event,
        /// <summary>
        /// Список серийных номеров
        /// </summary>
        SerialNumber,
        /// <summary>
        /// Commputes account
        /// </summary>
        Computers,
        /// <summary>
        /// Users account
        /// </summary>
        Users,
        /// <summary>
        /// Страны
        /// </summary>
        Country,
        /// <summary>
        /// Список собранного оружия
        /// </summary>
        LEO,
        /// <summary>
        /// NICS records type
        /// </summary>
        NICS
    }
    /// <summary>
    /// Picks which part of a date a dropdown offers. Month is 0, Day is 1, Year is 2 by declaration
    /// order.
    /// </summary>
    public enum ComboDateEnum
    {
        Month,
        Day,
        Year
    }

}
