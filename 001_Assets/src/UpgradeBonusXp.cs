/*
 * Describes the Xp bonus, a tiered bonus that lasts 24 hours from its install time and whose
 * numbers follow its degree. First, Second and Third cost 10, 20 and 30 gold and give 20, 40 and
 * 60 percent. Any other degree yields 0 gold, no icon and 0 percent. UpgradeBonusBase.GetInstance
 * builds it for UpgradeBonus.Xp, and UpgradeBonusHelper reads its Value only while it is running.
 * The description text and Value come from the same table, so they cannot disagree.
 */
using System;
using Assets.Scripts.Localization;

            public class UpgradeBonusXp : UpgradeBonusBase
            {
                public UpgradeBonusXp(UpgradeBonusDegree upgradeBonusDegree)
                    : base(upgradeBonusDegree)
                {
                }

                public UpgradeBonusXp(UpgradeBonusDegree upgradeBonusDegree, DateTime utcTimeInstalled)
                    : base(upgradeBonusDegree, utcTimeInstalled)
                {
                }

                public override UpgradeBonus UpgradeBonus
                {
                    get { return UpgradeBonus.Xp; }
                }

                /// <summary>
                /// 86400 seconds, the same span as Repair. When another degree is bought while one
                /// runs, the credit is the fraction of this span that is left.
                /// </summary>
                public override int DurationInSeconds
                {
                    get { return 60 * 60 * 24; }
                }

                public override string Name
                {
                    get { return LocalizationManager.ToLocalizedString(LocalizationKey.UpgradeBonusNameXp); }
                }

                /// <summary>
                /// Example of the credit in UpgradeBonusHelper: Xp First (10 gold) with 6 of 24
                /// hours left is worth 2.5, truncated to 2, so Second then costs 18.
                /// </summary>
                public override int PriceInGold
                {
                    get
                    {
                        switch (Degree)
                        {
                            case UpgradeBonusDegree.First:
                                return 10;
                            case UpgradeBonusDegree.Second:
                                return 20;
                            case UpgradeBonusDegree.Third:
                                return 30;
                        }

                        return 0;
                    }
                }

                /// <summary>
                /// None and any unlisted degree give null, so a template with no degree has no
                /// icon.
                /// </summary>
                public override UnityEngine.Texture Texture
                {
                    get
                    {
                        switch (Degree)
                        {
                            case UpgradeBonusDegree.First:
                                return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeIconXp1"];
                            case UpgradeBonusDegree.Second:
                                return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeIconXp2"];
                            case UpgradeBonusDegree.Third:
                                return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeIconXp3"];
                        }

                        return null;
                    }
                }

                public override string Description
                {
                    get
                    {
                        // The localized template receives the percent as a number, for example 40
                        // for Second.
                        return 
                            string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.UpgradeBonusDescriptionXp),
                                                 GetNumberOfPercentesToIncreaseByDegree(Degree));
                    }
                }

                public override float Value
                {
                    get { return GetNumberOfPercentesToIncreaseByDegree(Degree); }
                }

                /// <summary>
                /// Maps degree to percent bonus as 20, 40 and 60, with 0 as the fallback for None
                /// or any other value.
                /// </summary>
                private static int GetNumberOfPercentesToIncreaseByDegree(UpgradeBonusDegree upgradeBonusDegree)
                {
                    int result = 0;

                    switch (upgradeBonusDegree)
                    {
                        case UpgradeBonusDegree.First:
                            result = 20;
                            break;
                        case UpgradeBonusDegree.Second:
                            result = 40;
                            break;
                        case UpgradeBonusDegree.Third:
                            result = 60;
                            break;
                    }

                    return result;
                }
            }
