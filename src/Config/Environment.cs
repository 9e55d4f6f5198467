/*
 * Holds process-wide mutable static state shared by the rest of the program: the signed-in user,
 * the selected bag and field, the last network call and the role list.
 */
using System.Collections.Generic;
using Catcher.Entity;

namespace Catcher.Config
{

    public class Environment
    {
        public static string ProductName = "catcher";
        public static string ProductClientId = "YOUR_CLIENT_ID";

        /// <summary>
        /// 当前用户
        /// </summary>
        public static GDUser CurrentUser = null;
        public static Bag CurrentBag = null;
        public static Field CurrentField = null;
        public static NetInvoke LastNetwork = null;
        public static int CurrentFieldRowIndex = 0;
        /// <summary>
        /// Bag.getCurrentField matches field names against this value exactly and case-sensitively.
        /// </summary>
        public static string CurrentFieldRowName = "";
        public static List<Role> AllRoles = new List<Role>();
        public static int SuggestHeight = 200;
        //记录字段的使用次数
        public static Dictionary<string, int> dictUserFieldSortStudy = new Dictionary<string, int>();
        public static int userFieldSortCount = 20;
    }
}
