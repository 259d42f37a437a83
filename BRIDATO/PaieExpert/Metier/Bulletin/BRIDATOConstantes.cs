namespace BRIDATO.PaieExpert.Metier.Bulletin
{
    /// <summary>
    /// Rubrics of the payslip lines that carry the leave and rest counters (the counter rubrics of
    /// BRIDATOMetierBulletin.VerifierIdRubEstCompteur).
    /// </summary>
    public static class BRIDATOConstantes
    {
        public static class IDRUB
        {
            /// <summary>Congés payés légaux.</summary>
            public static class CP
            {
                public const int ACQ = 300;
                public const int N1 = 9963;
                public const int ACQ_MODIF = 9964;
            }

            /// <summary>Congés conventionnels.</summary>
            public static class CN
            {
                public const int ACQ = 9965;
                public const int ACQ_MODIF = 9974;
                public const int N1 = 9987;
            }

            /// <summary>Débit des congés conventionnels (porte les taux journaliers N et N-1).</summary>
            public static class CNO
            {
                public const int DEBIT = 9971;
            }

            public static class RTT
            {
                public const int PRIS = 9953;
            }

            /// <summary>Repos compensateurs.</summary>
            public static class RC
            {
                public const int PRIS = 9972;
            }

            /// <summary>RTT des forfaits heures.</summary>
            public static class FH
            {
                public const int PRIS = 9973;
            }
        }
    }

    /// <summary>
    /// Earlier-entered values (VALEUR_ANTERIEURE_SAISIE) read with the monthly counters.
    /// </summary>
    public static class BRIDATOEnrMois_travail
    {
        /// <summary>
        /// Rubric of the earlier-entered values of each counter (ListeRubriqueValeurAnterieure).
        /// </summary>
        public static class BRIDATORubValeursAnterieuresCalcules
        {
            public const int ACQUIS_CP = 9801;
            public const int ACQUIS_CN = 9802;
            public const int ACQ_RC = 9803;
            public const int ACQ_RTT = 9804;
            public const int ACQ_FH = 9805;
        }
    }
}
