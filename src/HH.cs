/*
 * Keeps static fields shared across the program; HYS parses the expression from s, a 257-character
 * buffer ended by '\0', and moves i along it as it reads.
 */
namespace JSQ
{
    public struct HH
    {
        public static char[] s = new char[257];
        public static int i = 0;
        public static char JP;
        /// <summary>
        /// Zero makes HYS.HS_JS read sin, cos and tan arguments as degrees.
        /// </summary>
        public static int JD = 0;
        public static string JSQ_S = "";
        public static string JSQ_J = "";
        public static int YXCS = 365, DQ_YXCS;
        public static string M = "Djlshdx";
        public static int SS = 3;
        public static string J_XXX = "",J_X = "", J_Y = "", J_Z = "", J_LS = "",CRJDM,CRWJM;
        public static int JZ = 10;
        public static int Wp1 = 677,Hp1 = 422;
        public static string MZ = "";
    }
      
}
