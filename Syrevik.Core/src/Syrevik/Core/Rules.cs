namespace Syrevik.Core
{
    using System;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using Syrevik.Utils;
    public class Rules
    {
        private int mZyklusID;
        private Dictionary<Model.Data.CervixDef, int> dicCervixQuality = new Dictionary<Model.Data.CervixDef, int>();
        private Model.Data.DayDetail dayDetail = Model.Data.DayDetail.ZW_SyrevikT;
        private TreeNodeCollection mNodes;

        /// <summary>
        /// The analysis runs inside the constructor, so creating the object writes the results for
        /// every day of the cycle.
        /// </summary>
        public Rules(TreeNodeCollection nodes, int zyklusID)
        {
            mNodes = nodes;
            mZyklusID = zyklusID;

            // The ranking orders cervical-mucus kinds from NULL (-1) up to NASS (6); higher
            // numbers count as better quality.
            dicCervixQuality[Model.Data.CervixDef.NULL] = -1;
            dicCervixQuality[Model.Data.CervixDef.NONE] = 0;
            dicCervixQuality[Model.Data.CervixDef.TROCKEN] = 1;
            dicCervixQuality[Model.Data.CervixDef.BEFEUCHTET] = 2;
            dicCervixQuality[Model.Data.CervixDef.SPINNBAR] = 3;
            dicCervixQuality[Model.Data.CervixDef.GLEITFAEHIG] = 4;
            dicCervixQuality[Model.Data.CervixDef.KLAR] = 5;
            dicCervixQuality[Model.Data.CervixDef.NASS] = 6;

            this.Analysis(mNodes, mZyklusID);
        }

        private void Analysis(TreeNodeCollection mNodes, int mZyklusID)
        {
            RuleDay r1 = null;
            Dictionary<Model.Data.Fertility.Rules, RuleDay>[] lstRegeln = null;
            int FertilComplete = 100;
            Int32 iCyclDays = 0;

            // NFP4T und Unschärfe
            try
            {
                r1 = R_5T();
                // Cycles with a day count below 1 end the analysis here, so nothing is stored for
                // them.
                if ((iCyclDays = (int)Model.Data.CyclDetailsGet(mZyklusID)[(int)Model.Data.CyclDetail.DayCount]) < 1) return; // nur das erste mal
                lstRegeln = new Dictionary<Model.Data.Fertility.Rules, RuleDay>[iCyclDays];
                lstRegeln[r1.iDay] = new Dictionary<Model.Data.Fertility.Rules, RuleDay>();
                lstRegeln[r1.iDay].Add(Model.Data.Fertility.Rules.NFP4T, r1);
                if (R_UZ()) // Unschärfe berechnen
                {
                    // When scope below stays this day, the same key is added again to it, which makes
                    // Add throw; the catch only logs this, and the entries already added are kept.
                    lstRegeln[r1.iDay].Add(Model.Data.Fertility.Rules.uleft, new RuleDay() { iDay = 1, bFertile = true, bDirection = true }); // uleft only != null if Regel existiert!!!
                    int scope = r1.iDay;
                    r1 = R_20();
                    if (r1 != null) // uleft zumindest NFP20
                    {
                        if (lstRegeln[r1.iDay] == null) lstRegeln[r1.iDay] = new Dictionary<Model.Data.Fertility.Rules, RuleDay>();
                        lstRegeln[r1.iDay].Add(Model.Data.Fertility.Rules.NFP20, r1);
                        scope = Math.Max(scope, r1.iDay);
                    }
                    if (lstRegeln[scope] == null) lstRegeln[scope] = new Dictionary<Model.Data.Fertility.Rules, RuleDay>();
                    lstRegeln[scope].Add(Model.Data.Fertility.Rules.uleft, new RuleDay() { iDay = scope, bFertile = false, bDirection = true });
                }
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.LEVEL_ERROR, "Rule R_5T", ex);
            }
            // Temperatur-Analyse TA
            try
            {
                r1 = R_TA();
                if (r1 != null)
                {
                    FertilComplete = r1.iDay;
                    // Every rule builds its day's dictionary only when needed; days without rules
                    // are later stored as null.
                    if (lstRegeln[r1.iDay] == null) lstRegeln[r1.iDay] = new Dictionary<Model.Data.Fertility.Rules, RuleDay>();
                    lstRegeln[r1.iDay].Add(Model.Data.Fertility.Rules.TA, r1);
                }
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.LEVEL_ERROR, "Rule R_TA", ex);
            }

            // Temperatur-Dropp T1
            try
            {
                r1 = R_T1();
                if (r1 != null)
                {
                    FertilComplete = Math.Max(FertilComplete, r1.iDay);
                    if (lstRegeln[r1.iDay] == null) lstRegeln[r1.iDay] = new Dictionary<Model.Data.Fertility.Rules, RuleDay>();
                    lstRegeln[r1.iDay].Add(Model.Data.Fertility.Rules.T12, r1);
                }
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.LEVEL_ERROR, "Rule R_T1", ex);
            }


            // Temperatur-Dropp T2
            try
            {
                r1 = R_T2();
                if (r1 != null)
                {
                    FertilComplete = Math.Max(FertilComplete, r1.iDay);
                    if (lstRegeln[r1.iDay] == null) lstRegeln[r1.iDay] = new Dictionary<Model.Data.Fertility.Rules, RuleDay>();
                    lstRegeln[r1.iDay].Add(Model.Data.Fertility.Rules.T2, r1);
                }
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.LEVEL_ERROR, "Rule R_T2", ex);
            }
            // Zervixmaximum ZH/ZE HL
            try
            {
                r1 = R_ZH_ZE();
                if (r1 != null)
                {
                    FertilComplete = Math.Max(FertilComplete, r1.iDay);
                    if (lstRegeln[r1.iDay] == null) lstRegeln[r1.iDay] = new Dictionary<Model.Data.Fertility.Rules, RuleDay>();
                    lstRegeln[r1.iDay].Add(Model.Data.Fertility.Rules.HL, r1);
                }
                // 100 means that no temperature or cervix rule has fired, so no upper bound is
                // set.
                if (FertilComplete != 100)
                {
                    r1 = R_UB(FertilComplete);
                    if (lstRegeln[r1.iDay] == null) lstRegeln[r1.iDay] = new Dictionary<Model.Data.Fertility.Rules, RuleDay>();
                    lstRegeln[r1.iDay].Add(Model.Data.Fertility.Rules.uright, r1);
                }
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.LEVEL_ERROR, "Rule R_ZH", ex);
            }
            // Insert-Loop
            try
            {
                for (int iCnt = 0; iCnt < iCyclDays; iCnt++)
                {
                    string wStr = "";
                    if (lstRegeln[iCnt] != null)
                    {
                        foreach (KeyValuePair<Model.Data.Fertility.Rules, RuleDay> item in lstRegeln[iCnt])
                        {
                            // Each entry is written as key;fertile;direction and ends with '*'.
                            wStr += item.Key.ToString() + ";" + item.Value.bFertile.ToString() + ";" + item.Value.bDirection.ToString() + "*";
                        }
                        Model.Data.DayDetailsUpdate(mZyklusID, iCnt, Model.Data.DayDetail.DD_Fertility_Rules, wStr);
                    }
                    else
                        Model.Data.DayDetailsUpdate(mZyklusID, iCnt, Model.Data.DayDetail.DD_Fertility_Rules, null);
                }
            }
            catch (Exception ex)
            {
                Tracing.Write(TracingLevel.LEVEL_ERROR, "Rule alle", ex);
            }
        }

        /* string Regelkette: N3 N4 N10 H10 H3 U
         * (N=NFP, H=Hnnnnnnn F=Fertil, U = untersuchen)
         * reset ist nur erfolgreich, wenn cycl deaktiviert, denn
         * nur cycl werden / sind sichtbar
         *
         *
         *
         * return: erster tag fruchtbar, Tag- und vermutlich/ receive ist fruchtbar schon vorbelegt,
         *  der ZW-Tag nächsten Zyklus ist initial empty
         */

        /// <summary>
        /// Die HL-Regelgeber
        /// </summary>
        public RuleDay R_5T()
        {
            // NFP5T - alle messen wir
            // der Tag des Zyklusbeginns ist der letzte, an dem man theoretisch fruchtbar sein kann
            int hMax = hM(false);
            // 13 is used when no usable cycle history exists, which with the 8 subtracted below
            // limits the window to 5 days.
            if (hMax == -1) hMax = 13;
            int day = Math.Min(hMax - 8, 5);
            int nfpd = 0;
            for (int iCnt = 1; iCnt <= day; iCnt++)
            {
                Model.Data.CervixDef bType = Model.Data.CervixDef.NULL;
                object wObj = null;
                // Counting stops at the first day whose cervix entry is neither NULL nor NONE.
                if (Model.Data.DayDetailsGet(mZyklusID, iCnt) == null) bType = Model.Data.CervixDef.NULL;
                else if ((wObj = Model.Data.DayDetailsGet(mZyklusID, iCnt)[(int)Model.Data.DayDetail.ZW_ZH]) is object) bType = (Model.Data.CervixDef)(Int64.Parse(wObj.ToString().Split('§')[0]) & 255);
                // nfp countiert ZH nur counten, solange noch nicht nass, egal was kommt, mit dem letzten aber!!!
                if ((bType != Model.Data.CervixDef.NULL)
                    && (bType != Model.Data.CervixDef.NONE)) break;
                ++nfpd;
            }
            return new RuleDay() { iDay = Math.Min(5, nfpd) };
        }

        public RuleDay R_20()
        {
            // max 20. Mensios in den letten 12 in ein Fenster
            int hLmax = 100;
            if (mZyklusID > 11)
            {
                // Returns null when the 12 cycles before this one span more than 12 times the maximum cycle length.
                if ((DateTime)Model.Data.CyclDetailsGet(mZyklusID)[(int)Model.Data.CyclDetail.DatFirstDay] - (DateTime)Model.Data.CyclDetailsGet(mZyklusID - 12)[(int)Model.Data.CyclDetail.DatFirstDay] > TimeSpan.FromDays(12 * Globals.maximaleZyklusLaenge))
                    return null;
                for (int zIter = mZyklusID - 1; zIter >= mZyklusID - 12; zIter--)
                {
                    hLmax = Math.Min(hLmax, (int)Model.Data.CyclDetailsGet(zIter)[(int)Model.Data.CyclDetail.DayCount]);
                }
            }
            else return null;
            return new RuleDay() { iDay = hLmax - 20 };
        }

        private float[] fTempsInit(int mZyklusID, Model.Data.DayDetail dayDetail)
        {
            int iMax = Model.Data.DayCount(mZyklusID);
            float[] fTemps = new float[iMax];
            for (int i = 0; i < iMax; i++)
            {
                var wObj = Model.Data.DayDetailsGet(mZyklusID, i);
                // A missing day or an empty value leaves the temperature at 0.
                if (wObj != null && wObj[(int)dayDetail] != null)
                    fTemps[i] = (float)wObj[(int)dayDetail];
            }
            return fTemps;
        }
        /// <summary>
        /// Max von letzten 12 Zyklen auswerten mit der Bedingung, dass auch mindestens 12 Zyklen ausgewertet werden könnten
        /// </summary>
        private int hM(bool onlyLastCycl)
        {
            int hC;
            int cycl;
            if (onlyLastCycl)
            {
                object[] wCycl = Model.Data.CyclDetailsGet(mNodes.Count - 1);
                if (wCycl == null)
                    return -1;
                if (wCycl[(int)Model.Data.CyclDetail.FirstDegreeTemp] == null)
                    return -1;
                // gehe einfach vom letzten aus
                return (int)wCycl[(int)Model.Data.CyclDetail.FirstDegreeTemp];
            }
            hC = 100;
            cycl = Math.Min(mZyklusID, 12);
            if (cycl > 11)
            {
                Int32 zHS = 0;
                Int32 zHQS = 0;
                for (int zIter = mZyklusID - 1; zIter >= mZyklusID - cycl; zIter--)
                {
                    Int32 wLngth = (int)Model.Data.CyclDetailsGet(zIter)[(int)Model.Data.CyclDetail.DayCount];
                    zHS += wLngth;
                    zHQS += wLngth * wLngth;
                    hC = Math.Min(hC, (int)Model.Data.CyclDetailsGet(zIter)[(int)Model.Data.CyclDetail.FirstDegreeTemp]);
                }
                // zähle maxHLmax: wenn die letzten 12 Zyklen im Tagemittel überdurchschnitt. abwichen: integriere die ersten 6 Tage als fertil nachträglich gnz aus Sicherheitsgründen
                if (Math.Sqrt((zHQS - zHS * zHS / 12d) / 11d) < 10)
                    return hC;
            }
            return -1;
        }

        /// <summary>
        /// gehen wir fehlend anhand der vorherigen hL-Tempsvergleiche über die Kurve, setzen zusätzlich die n6, h3-Marken
        /// </summary>
        public RuleDay R_TA()
        {
            // Wert: RuleDay → 3-over 6 → immer ein Regelschrtt Verschiebung! Es wird immer der zweite Tag an-gesetzt
            // dazu müssen wir einmal n4 definieren, getnriggert durch T1
            int dayMax = Model.Data.DayCount(mZyklusID);
            if (dayMax < 8) return null;
            float[] fTemps = fTempsInit(mZyklusID, dayDetail);

            // Window: six days for the minimum, then three days for the maximum; a rise of more
            // than 0.2 marks day iCnt+9. A zero minimum means a gap and is skipped.
            for (int iCnt = 0; iCnt < dayMax - 9; iCnt++)
            {
                float minTemp = 50f;
                float maxTemp = 0f;
                for (int i = iCnt; i < iCnt + 6; i++)
                    minTemp = Math.Min(minTemp, fTemps[i]);
                for (int i = iCnt + 6; i < iCnt + 9; i++)
                    maxTemp = Math.Max(maxTemp, fTemps[i]);
                if (minTemp != 0 && maxTemp - minTemp > 0.2)
                    return new RuleDay() { iDay = iCnt + 9, bFertile = true };
            }
            return null;
        }

        public RuleDay R_T1()
        {
            int dayMax = Model.Data.DayCount(mZyklusID);
            if (dayMax < 10) return null;// nicht gültig!!
            float[] fTemps = fTempsInit(mZyklusID, dayDetail);

            // Each window takes the maximum of six days and the minimum of the two days after
            // them; the rise day found is, like TA's, the last fertile day.
            for (int iCnt = 0; iCnt < dayMax - 10; iCnt++)
            {
                float maxTemp = 0;
                float minTemp = 50;
                for (int i = iCnt; i < iCnt + 6; i++)
                    maxTemp = Math.Max(maxTemp, fTemps[i]);
                for (int i = iCnt + 6; i < iCnt + 8; i++)
                    minTemp = Math.Min(minTemp, fTemps[i]);
                if (minTemp - maxTemp > 0.2 && fTemps[iCnt + 9] > maxTemp && fTemps[iCnt + 10] > maxTemp)
                    return new RuleDay() { iDay = iCnt + 7, bFertile = true };
            }
            return null;
        }

        public RuleDay R_T2()
        {
            int dayMax = Model.Data.DayCount(mZyklusID);
            if (dayMax < 10) return null;// nicht gültig!!
            float[] fTemps = fTempsInit(mZyklusID, dayDetail);

            for (int iCnt = 0; iCnt < dayMax - 10; iCnt++)
            {
                float maxTemp = 0;
                float minTemp = 50;
                for (int i = iCnt; i < iCnt + 6; i++)
                    maxTemp = Math.Max(maxTemp, fTemps[i]);
                int wCount = 8;
                for (int i = iCnt + 6; i < iCnt + wCount; i++)
                {
                    // Each reading at or below the maximum makes the window longer; reaching 10
                    // ends the whole search with null.
                    if (fTemps[i] <= maxTemp) { if (++wCount == 10) return null; }
                    else minTemp = Math.Min(minTemp, fTemps[i]);
                }
                if ((minTemp - maxTemp > 0.2) && fTemps[iCnt + 9] > maxTemp && fTemps[iCnt + 10] > maxTemp)
                    return new RuleDay() { iDay = iCnt + 7, bFertile = true };
            }
            return null;
        }
        /// <summary>
        /// Zervix basiert auf Höchstmarkierung im Zyklusablauf, weist mind die hL auf ansofern nicht fruchtbar angezeigt wurde.
        /// wertet zuerst np-tage aus und gibt die hl-erklärung für nich[].. in nachfolgende Ergebnismenge.
        /// </summary>
        public RuleDay R_ZH_ZE()
        {
            int dayMax = Model.Data.DayCount(mZyklusID);
            int[] zEins = new int[dayMax];
            int maxHL = -1;

            for (int iCnt = 1; iCnt < dayMax; iCnt++)
            {
                object[] dayRecord = Model.Data.DayDetailsGet(mZyklusID, iCnt);
                long lEins = default(long);
                if (dayRecord != null && dayRecord[(int)Model.Data.DayDetail.ZW_ZH] != null)
                {
                    object lObj = dayRecord[(int)Model.Data.DayDetail.ZW_ZH];
                    if (lObj.GetType() == typeof(string))
                    {
                        if (((string)lObj).Contains("§")) lEins = Int64.Parse(((string)lObj).Split('§')[0]);
                    }
                    else lEins = (long)lObj;
                    // Only the low 8 bits of the stored value give the cervix kind; text values
                    // use the part before '§'.
                    Model.Data.CervixDef bType = (Model.Data.CervixDef)((int)lEins & 255);
                    zEins[iCnt] = dicCervixQuality[bType];
                    maxHL = Math.Max(zEins[iCnt], maxHL);
                }
            }
            // suche ein valides Fenster
            if ((dayMax > 3) && maxHL > 0)
                for (int iCnt = dayMax - 2; iCnt > 0; iCnt--)
                {
                    if (zEins[iCnt - 1] > 0 && zEins[iCnt] > 0 && zEins[iCnt + 1] > 0)
                    {
                        if (maxHL == zEins[iCnt] && zEins[iCnt - 1] < maxHL)
                            return new RuleDay() { iDay = dayMax - 1, bFertile = true };
                        if (maxHL == zEins[iCnt - 1] && zEins[iCnt - 1] > zEins[iCnt])
                            return new RuleDay() { iDay = iCnt, bFertile = false, bDirection = true };
                    }
                }
            return null;
        }

        public RuleDay R_GH(bool bBegin)
        {
            int dayMax = Model.Data.DayCount(mZyklusID);
            int[,] zEins = new int[dayMax, 3];

            for (int iCnt = 0; iCnt < dayMax; iCnt++)
                for (int jCnt = 0; jCnt < 3; jCnt++)
                    zEins[iCnt, jCnt] =
                        ((int)((((long?)Model.Data.DayDetailsGet(mZyklusID, iCnt)[(int)Model.Data.DayDetail.ZW_PJ]) ?? (long)0) & 15) >> (int)Math.Pow(2, jCnt));

            if (bBegin)
            {
                for (int iCnt = 0; iCnt < dayMax - 1; iCnt++)
                    for (int jCnt = 0; jCnt < 3; jCnt++)
                        if (zEins[iCnt, jCnt] > 1)
                            return new RuleDay { iDay = iCnt, bFertile = true, bDirection = true };
                return null;
            }
            else
            {
                for (int iCnt = dayMax - 1; iCnt >= 0; iCnt--)
                    for (int jCnt = 0; jCnt < 3; jCnt++)
                        if (zEins[iCnt, jCnt] > 1)
                            return new RuleDay { iDay = iCnt - 3, bFertile = false, bDirection = true };

            }
            return null;

        } // R_GH

        public RuleDay R_UB(int iHL)
        {
            // Three days after the given day, but never past the last day of the cycle.
            return new RuleDay() { iDay = Math.Min(iHL + 3, Model.Data.DayCount(mZyklusID) - 1), bDirection = true };
        }
        /// <summary>
        /// Wenn der vorangegangene Zyklus Unschärfe aufwies, prüft die Methode den aktuellen Zyklus auf Unschärfe.
        /// </summary>
        public bool R_UZ()
        {
            return hM(true) > 0;
        }

        /// <summary>
        /// Prüfung auf min HL >=20 führt zu HL als erstem Tag unfruchtbar.
        /// </summary>
        public RuleDay R_UE()
        {
            RuleDay rHL = new RuleDay() { iDay = -1 }; // prüfe hinteren Bereich
            // -1 is kept when R_20 gives no result; the R_5T day then wins through Math.Max.
            rHL = R_20() ?? rHL;
            // 20er-Rege schlägt im Vorfeld des NPF4Ts zu, sonst alternativ den letzten Tag vor Bleeding unfruchtbar
            rHL.iDay = Math.Max(R_5T().iDay, rHL.iDay);
            return rHL;
        } // UE-Regel

    } // class Rules
} // namespace
