/*
 * Tests the game's HUD and menu behaviours by running text scene scripts. Each test builds objects
 * with the script commands object, add, set, prefab, call, listen, run and print, then passes the
 * script to Scene.Run. Run flattens the printed values into one " | "-joined line, which is
 * compared with the expected string. The TimerUi and RateUi fragments go in front of scripts that
 * need the game manager, the countdown timer view or the rating panel. Some tests then work on the
 * scene that Run leaves behind, through GameObject.Find, PlayerPrefs, Time.timeScale and
 * EngineLoop.Advance.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HudTests
{
    // GameManager, and GameUIManager with a countdown timer view (closed).
    const string TimerUi = @"
object GM
add GM GameManager
object UI
object Timer parent=UI inactive
object TimerText parent=Timer
object TimerBg parent=Timer
add TimerText Text
add TimerBg Image
add Timer CountdownTimer
set Timer.CountdownTimer.textTimer @TimerText
set Timer.CountdownTimer.background @TimerBg
set Timer.CountdownTimer.backgroundSpriteNormal ""Normal""
set Timer.CountdownTimer.backgroundSpriteUrgent ""Urgent""
add UI GameUIManager
set UI.GameUIManager.countdownTimer @Timer
object Levels";

    // A message box prefab UI/MessageBox and a rate-app panel with five stars.
    const string RateUi = @"
object Box
object BoxText parent=Box
object Yes parent=Box
object No parent=Box
add BoxText Text
add Yes Button
add No Button
add Box MessageBox
set Box.MessageBox.textMessage @BoxText
set Box.MessageBox.buttonYes @Yes
set Box.MessageBox.buttonNo @No
prefab UI/MessageBox Box
object Panel
object S1 parent=Panel
object S2 parent=Panel
object S3 parent=Panel
object S4 parent=Panel
object S5 parent=Panel
add S1 Toggle
add S2 Toggle
add S3 Toggle
add S4 Toggle
add S5 Toggle
add Panel RateAppPanelController
set Panel.RateAppPanelController.stars [@S1 @S2 @S3 @S4 @S5]";

    // The values a script printed ("NAME = value", "-> value"), and other lines as they are, joined by " | ".
    static string Run(string script)
    {
        // The final newline is trimmed first so the split does not add an empty last entry. Each
        // line passes through Scene.Value, so the expected strings below list values in the order
        // the script printed or called them.
        return string.Join(" | ", Scene.Run(script).TrimEnd('\n').Split('\n').Select(Scene.Value));
    }

    [Fact]
    public void ViewsShowAndCloseAndPanelsComeFromSceneOrPrefab()
    {
        // Show sets viewState to Activated. Close deactivates the Menu object, and the
        // ViewStartClosingEvent handler added beforehand shows Fader, so Fader then reads
        // Activated. The RewardedAdPanel instance resolves to the clone of the prefab registered
        // at UI/RewardedAdPanel. RateAppPanelController has no prefab registered in this script,
        // so its instance is the scene object Rate.
        Assert.Equal("Activated | false | Deactivated | Activated | AdPrefab(Clone) | Rate", Run(@"
object Menu inactive
add Menu UIViewController
object Fader inactive
add Fader ViewController
call Menu.UIViewController.add_ViewStartClosingEvent @Fader.ViewController.Show
call Menu.UIViewController.Show
print Menu.UIViewController.viewState
call Menu.UIViewController.Close
print Menu.GameObject.activeSelf
print Menu.UIViewController.viewState
print Fader.ViewController.viewState
object AdPrefab
add AdPrefab RewardedAdPanelController
prefab UI/RewardedAdPanel AdPrefab
print AdPrefab.RewardedAdPanelController.instance.name
object Rate
add Rate RateAppPanelController
print Rate.RateAppPanelController.instance.name"));
    }

    [Fact]
    public void LevelCountdownRunsDownAndFinishes()
    {
        // With duration 2, after 0.5 s the text reads 2 - 0.5 = 1.5 s, shown as 00:01.50. After
        // another 1.6 s (2.1 s in total) the timer view closes, the GameEvents/TimeUp prefab's
        // clone is active, and Lost is shown through CountdownFinishedEvent. Levels has no
        // children left because autoDestroy was left at its default. Level2 reopens the view.
        // GameOver then closes it, and Lost stays closed because nothing links Level2 to it.
        Assert.Equal("00:01.50 | Deactivated | true | Activated | 0 | Activated | Deactivated | Deactivated", Run(TimerUi + @"
object TimeUp
add TimeUp GameEventObject
prefab GameEvents/TimeUp TimeUp
object Lost inactive
add Lost UIViewController
object Level parent=Levels
add Level LevelCountdownTimerController
set Level.LevelCountdownTimerController.duration 2
set Level.LevelCountdownTimerController.countdownFinishedEvent ""TimeUp""
call Level.LevelCountdownTimerController.add_CountdownFinishedEvent @Lost.UIViewController.Show
run 0.5
print TimerText.Text.text
run 1.6
print Timer.CountdownTimer.viewState
print TimeUp(Clone).GameObject.activeSelf
print Lost.UIViewController.viewState
print Levels.Transform.childCount
call Lost.UIViewController.Close
object Level2 parent=Levels
add Level2 LevelCountdownTimerController
set Level2.LevelCountdownTimerController.duration 60
set Level2.LevelCountdownTimerController.countdownFinishedEvent ""TimeUp""
run 0.1
print Timer.CountdownTimer.viewState
call GM.GameManager.GameOver
run 0.1
print Timer.CountdownTimer.viewState
print Lost.UIViewController.viewState"));

        // Kept after finishing, it finishes once.
        Assert.Equal("Level.LevelCountdownTimerController.CountdownFinishedEvent()", Run(TimerUi + @"
object Level parent=Levels
add Level LevelCountdownTimerController
set Level.LevelCountdownTimerController.duration 0.5
set Level.LevelCountdownTimerController.autoDestroy false
listen Level.LevelCountdownTimerController.CountdownFinishedEvent
run 1"));

        // Unscaled when asked: a stopped game clock does not hold it.
        Run(TimerUi + @"
object Level parent=Levels
add Level LevelCountdownTimerController
set Level.LevelCountdownTimerController.duration 5
set Timer.CountdownTimer.unscaledTimeUpdate true
run 0.1");
        // Run keeps its scene, so the engine clock can be driven directly from here. With
        // timeScale at zero, one more second passes in unscaled time only. The 5 s countdown, 0.1
        // s in, must therefore read 5 - 0.1 - 1 = 3.9 s (00:03.x) for the unscaled setting to have
        // taken effect.
        Time.timeScale = 0f;
        EngineLoop.Advance(1f);
        Assert.StartsWith("00:03.", GameObject.Find("TimerText").GetComponent<Text>().text);
    }

    [Fact]
    public void PlayerHudWidgetsFollowThePlayer()
    {
        // Only the HP display is handed the hero. The energy slider, vision, heat and gadget
        // widgets get no reference to it, so their readings come from the player registered with
        // AddPlayer at index 0. SetValue maps 0.25 into the 0.2 to 0.8 range: 0.2 + 0.25 × 0.6 =
        // 0.35. The insufficient-energy indicator is on 0.1 s after being shown and off again a
        // second later. The gadget button's icon sprite is named after the gadget id FireBomb.
        Assert.Equal("0.5 | 50% | 0.35 | true | false | true | true | 0.75 | FireBomb", Run(@"
object GM
add GM GameManager
object Hero
object Gun parent=Hero
object Bomb parent=Hero
add Gun EntityWeapon_ProjectileWeapon
add Bomb Gadget
set Bomb.Gadget.gadgetId FireBomb
add Hero EntityActionController PlayerEntity
set Hero.EntityActionController.equippedWeapon @Gun
set Hero.EntityActionController.equippedGadgets [@Bomb]
set Hero.PlayerEntity.actionController @Hero
set Hero.PlayerEntity.hpMax 50
set Hero.PlayerEntity.energyRefillRate 0
object Players
add Players PlayerCharactersManager
call Players.PlayerCharactersManager.AddPlayer @Hero 0
object HpRange
add HpRange Slider
object HpText
add HpText Text
object Hp
add Hp EntityHPDisplay
set Hp.EntityHPDisplay.entity @Hero
call Hp.EntityHPDisplay.onHpRangeValueUpdated.AddListener @HpRange.Slider.set_value
call Hp.EntityHPDisplay.onHpPercentTextUpdated.AddListener @HpText.Text.set_text
object Energy
object Low parent=Energy
add Low Image
add Energy Slider EnergySlider
set Energy.EnergySlider.slider @Energy
set Energy.EnergySlider.rangeMin 0.2
set Energy.EnergySlider.rangeMax 0.8
set Energy.EnergySlider.energyInsufficientIndicator @Low
object Vision
add Vision Animator EnergyVisionViewController
set Vision.EnergyVisionViewController.animator @Vision
object Heat
object Overheat parent=Heat
object Meter parent=Heat
object Overlay parent=Heat
add Meter Image
add Overlay Image
add Heat ActionButton_ProjectileWeapon
set Heat.ActionButton_ProjectileWeapon.labelOverheat @Overheat
set Heat.ActionButton_ProjectileWeapon.heatMeter @Meter
set Heat.ActionButton_ProjectileWeapon.heatOverlay @Overlay
object G0
object Icon0 parent=G0
add Icon0 Image
add G0 GadgetButton
set G0.GadgetButton.imageIcon @Icon0
run 1
call Hero.PlayerEntity.ApplyDamage 26 0,0,0 null
print HpRange.Slider.value
print HpText.Text.text
call Energy.EnergySlider.SetValue 0.25
print Energy.Slider.value
call Energy.EnergySlider.DisplayEnergyInsufficientIndicator
run 0.1
print Low.GameObject.activeSelf
run 1
print Low.GameObject.activeSelf
set Hero.PlayerEntity.energy 1.5
run 0.1
call Vision.Animator.GetBool ""lowEnergy""
set Gun.EntityWeapon_ProjectileWeapon.heatAmount 1
run 0.5
print Overheat.GameObject.activeSelf
print Meter.Image.fillAmount
print Icon0.Image.sprite"));
    }

    [Fact]
    public void AlertLevelRaisesItsEventsAndCronPanelPulses()
    {
        // alertLevel runs from 0 to 1, and alertLevelDecreaseBy takes percentage points. Setting 1
        // fires alertMaxEvent, which shows Alarm. Taking off 25 leaves 0.75, shown as 75%. Taking
        // off 75 more reaches 0, and alertMinEvent closes Alarm. The cron curve keys 0,0 / 0.5,1 /
        // 1,0 rise and fall, so the text is enlarged partway through the pulse and back to scale 1
        // once it ends.
        Assert.Equal("Activated | 75% | Activated | Deactivated | 7 | 1.2,1.2,1.2 | 1,1,1", Run(@"
object AlertText
add AlertText Text
object Alarm inactive
add Alarm UIViewController
object Alert
add Alert AlertLevelIndicator
call Alert.AlertLevelIndicator.onAlertLevelPercentTextChanged.AddListener @AlertText.Text.set_text
call Alert.AlertLevelIndicator.alertMaxEvent.AddListener @Alarm.UIViewController.Show
call Alert.AlertLevelIndicator.alertMinEvent.AddListener @Alarm.UIViewController.Close
set Alert.AlertLevelIndicator.alertLevel 1
print Alarm.UIViewController.viewState
call Alert.AlertLevelIndicator.alertLevelDecreaseBy 25
print AlertText.Text.text
print Alarm.UIViewController.viewState
call Alert.AlertLevelIndicator.alertLevelDecreaseBy 75
print Alarm.UIViewController.viewState
object Cron
object CronText parent=Cron
add CronText Text
add Cron CronPanelController
set Cron.CronPanelController.textCronCount @CronText
set Cron.CronPanelController.textCronCountTweenCurve.keys [0,0 0.5,1 1,0]
set Cron.CronPanelController.cronCount 7
print CronText.Text.text
run 0.15
print CronText.Transform.localScale
run 0.3
print CronText.Transform.localScale"));
    }

    [Fact]
    public void PauseMenuFreezesTheCountdownAndRegenerationUntilClosed()
    {
        // After 1 s of the 30 s level the timer reads 00:29.00, and energy set to 0 at 0.5 s has
        // refilled to 0.5. During the 2 s the pause menu is open, neither value moves. Once it
        // closes, one more second gives 00:28.00 and 0.5 + 1 = 1.5.
        Assert.Equal("00:29.00 | 0.5 | true | 00:29.00 | 0.5 | false | 00:28.00 | 1.5", Run(TimerUi + @"
object Pause parent=UI inactive
add Pause PauseMenuController
set UI.GameUIManager.pauseMenu @Pause
object Hero
add Hero PlayerEntity
object Button
add Button ButtonPauseMenu
object Level parent=Levels
add Level LevelCountdownTimerController
set Level.LevelCountdownTimerController.duration 30
run 0.5
set Hero.PlayerEntity.energy 0
run 0.5
print TimerText.Text.text
print Hero.PlayerEntity.energy
call Button.ButtonPauseMenu.ShowMenu
run 2
print GM.GameManager.isPaused
print TimerText.Text.text
print Hero.PlayerEntity.energy
call Pause.PauseMenuController.Close
run 1
print GM.GameManager.isPaused
print TimerText.Text.text
print Hero.PlayerEntity.energy"));
    }

    [Fact]
    public void PauseButtonOpensThePauseMenuOnlyWhileStarted()
    {
        // The first ShowMenu comes before any frame has run and leaves the menu closed. After run
        // 0.1 the same call opens it. Once WinGame has been called, the call does nothing again.
        Assert.Equal("Deactivated | Activated | Deactivated", Run(@"
object GM
add GM GameManager
object Pause inactive
add Pause PauseMenuController
object UI
add UI GameUIManager
set UI.GameUIManager.pauseMenu @Pause
object Button
add Button ButtonPauseMenu
call Button.ButtonPauseMenu.ShowMenu
print Pause.PauseMenuController.viewState
run 0.1
call Button.ButtonPauseMenu.ShowMenu
print Pause.PauseMenuController.viewState
call Pause.PauseMenuController.Close
call GM.GameManager.WinGame true
call Button.ButtonPauseMenu.ShowMenu
print Pause.PauseMenuController.viewState"));
    }

    [Fact]
    public void RatingAsksForFeedbackAndOpensTheLinks()
    {
        // Three stars followed by Rate closes the panel and opens the message box with the
        // feedback request. Yes builds a mailto link whose subject and body are percent-encoded,
        // so "Game: feedback" becomes Game%3A%20feedback and "&" becomes %26; the box then closes.
        // The second round logs the store-page OpenURL, and ShouldPromptRateApp is false
        // afterwards.
        Assert.Equal("Deactivated | Tell us more? | OpenURL: mailto:help@example.com?subject=Game%3A%20feedback&body=Hi%20%26%20bye" +
            " | Deactivated | OpenURL: https://play.google.com/store/apps/details?id=com.game | false", Run(RateUi + @"
set Panel.RateAppPanelController.messageRequestFeedback ""Tell us more?""
set Panel.RateAppPanelController.feedbackEmailRecipient ""help@example.com""
set Panel.RateAppPanelController.feedbackEmailSubject ""Game: feedback""
set Panel.RateAppPanelController.feedbackEmailBody ""Hi & bye""
call Panel.RateAppPanelController.Show
call Panel.RateAppPanelController.OnStarToggleClick @S3
call Panel.RateAppPanelController.Rate
print Panel.RateAppPanelController.viewState
print Box.MessageBox.instance.textMessage.text
call Box.MessageBox.instance.buttonYes.onClick.Invoke
print Box.MessageBox.instance.viewState
call Panel.RateAppPanelController.Show
call Panel.RateAppPanelController.Rate
call Box.MessageBox.instance.buttonNo.onClick.Invoke
call Panel.RateAppPanelController.ShouldPromptRateApp"));
    }

    [Fact]
    public void SplashesFadeTheirImagesThenGoToTheNextScene()
    {
        // Both timing values are 0.5 s. At 0.4 s the second image is still fully transparent, and
        // by 2.05 s both images are opaque. The final 1.1 s run lets the sequence finish, so the
        // next scene loads.
        const string sequence = @"
object Seq
object I1 parent=Seq
object I2 parent=Seq
add I1 Image
add I2 Image
add Seq SplashImageSequencePanelController
set Seq.SplashImageSequencePanelController.images [@I1 @I2]
set Seq.SplashImageSequencePanelController.initialDelay 0.5
set Seq.SplashImageSequencePanelController.fadeDuration 0.5
object Next
add Next SplashSubsequentSceneController
set Next.SplashSubsequentSceneController.panelController @Seq
run 0.4
print I2.Image.color
run 1.65
print I1.Image.color
print I2.Image.color
run 1.1";
        // With no language chosen, the sequence ends by loading LanguageSelection.
        Assert.Equal("1,1,1,0 | 1,1,1,1 | 1,1,1,1 | Scene loaded: LanguageSelection", Run(sequence));
        // The same sequence, run after SelectLanguage "en", ends by loading Title instead.
        Assert.EndsWith("Scene loaded: Title", Run(@"
object Language
add Language LanguageSelectionPanelController
call Language.LanguageSelectionPanelController.SelectLanguage ""en""" + sequence));

        // SplashImagePanelController shows its imageInfoList sprites one after another on the same
        // Image. Studio is opaque at 1.9 s and Engine has replaced it by 2.6 s. After the last
        // image, nextSceneName "Sequence" is loaded.
        Assert.Equal("Studio | 1,1,1,1 | Engine | 1,1,1,1 | Scene loaded: Sequence", Run(@"
object Splash
add Splash Image SplashImagePanelController
set Splash.SplashImagePanelController.splashImage @Splash
set Splash.SplashImagePanelController.nextSceneName ""Sequence""
set Splash.SplashImagePanelController.initialDelay 0.5
set Splash.SplashImagePanelController.fadeDuration 0.5
set Splash.SplashImagePanelController.imageInfoList [new new]
set Splash.SplashImagePanelController.imageInfoList.0.sprite ""Studio""
set Splash.SplashImagePanelController.imageInfoList.1.sprite ""Engine""
run 1.9
print Splash.Image.sprite
print Splash.Image.color
run 0.7
print Splash.Image.sprite
run 0.6
print Splash.Image.color
run 0.9"));
    }

    [Fact]
    public void ValuesAreClampedToTheirRanges()
    {
        // alertLevel 1.7 reads back as 1. Decreasing by 250 points stops at 0. contaminationRate
        // 1.4 becomes 1 and -2 becomes 0. Cooldown progress 3 becomes 1. Progress 1.5 is shown as
        // 100%.
        Assert.Equal("1 | 0 | 1 | 0 | 1 | 100% | 10", Run(@"
object Alert
add Alert AlertLevelIndicator
set Alert.AlertLevelIndicator.alertLevel 1.7
print Alert.AlertLevelIndicator.alertLevel
call Alert.AlertLevelIndicator.alertLevelDecreaseBy 250
print Alert.AlertLevelIndicator.alertLevel
object Rate
add Rate EntityContaminationTimer
set Rate.EntityContaminationTimer.contaminationRate 1.4
print Rate.EntityContaminationTimer.contaminationRate
set Rate.EntityContaminationTimer.contaminationRate -2
print Rate.EntityContaminationTimer.contaminationRate
object Gadget
add Gadget GadgetButton
set Gadget.GadgetButton.cooldownCountdownProgress 3
print Gadget.GadgetButton.cooldownCountdownProgress
object Progress
object PText parent=Progress
add PText Text
add Progress Image ValueMeter ProgressMeter
set Progress.ValueMeter.fillImage @Progress
set Progress.ProgressMeter.textProgress @PText
set Progress.ProgressMeter.progressMeter @Progress
set Progress.ProgressMeter.progress 1.5
print PText.Text.text
print Progress.ValueMeter.value"));
    }

    [Fact]
    public void TimerTurnsUrgentAtOrBelowUrgentTime()
    {
        // Urgent starts at or below 10 s: 10.01 keeps the Normal sprite, while 10 and 0 both show
        // Urgent. 10 s is formatted as 00:10.00.
        Assert.Equal("Normal | 00:10.00 | Urgent | Urgent", Run(TimerUi + @"
set Timer.CountdownTimer.countdown 10.01
print TimerBg.Image.sprite
set Timer.CountdownTimer.countdown 10
print TimerText.Text.text
print TimerBg.Image.sprite
set Timer.CountdownTimer.countdown 0
print TimerBg.Image.sprite"));
    }

    [Fact]
    public void RatePromptWaitsItsIntervalsAndStopsAfterFiveStars()
    {
        // PlayerPrefs key that holds the next prompt time as Unix seconds in a string.
        const string key = "NextPromptRateAppTime";
        // On the first query the prompt is not due, and a next time is stored.
        Assert.Equal("false", Run(RateUi + "\ncall Panel.RateAppPanelController.ShouldPromptRateApp"));
        RateAppPanelController panel = GameObject.Find("Panel").GetComponent<RateAppPanelController>();
        long now = DateTimeOffset.Now.ToUnixTimeSeconds();
        // Seconds from now until the stored prompt time. The 599 to 601 ranges allow the clock to
        // tick once during the test.
        Func<long> ahead = () => long.Parse(PlayerPrefs.GetString(key, "")) - now;
        // The first stored time is 600 s ahead.
        Assert.InRange(ahead(), 599, 601);

        // Putting the stored time one second in the past makes the prompt due.
        PlayerPrefs.SetString(key, (now - 1).ToString());
        Assert.True(RateAppPanelController.ShouldPromptRateApp());
        panel.Show();
        // Skipping pushes the prompt 600 s ahead again and clears the due state.
        panel.Skip();
        Assert.InRange(ahead(), 599, 601);
        Assert.False(RateAppPanelController.ShouldPromptRateApp());

        panel.Show();
        // stars[3] is the fourth toggle, so this is a four-star rating.
        panel.OnStarToggleClick(panel.stars[3]);
        panel.Rate();
        // A rating below five stars sets the next prompt 2628000 s ahead, which is 365 × 86400 /
        // 12, a twelfth of a 365-day year.
        Assert.InRange(ahead(), 2627999, 2628001);

        // The prompt is due again here. Show resets to five stars, and Rate at five stars leaves
        // ShouldPromptRateApp false.
        PlayerPrefs.SetString(key, (now - 1).ToString());
        panel.Show();
        panel.Rate();
        Assert.False(RateAppPanelController.ShouldPromptRateApp());
    }

    [Fact]
    public void StarCountFollowsTheClickedStarAndResetsToFive()
    {
        // Show starts at five stars. Clicking S2 sets the count to 2, turns S2 on and turns S3
        // off. A toggle that is not in stars gives a count of 1. Closing and showing again turns
        // S5 back on.
        Assert.Equal("5 | 2 | true | false | 1 | true", Run(RateUi + @"
object Stray
add Stray Toggle
call Panel.RateAppPanelController.Show
print Panel.RateAppPanelController.starCount
call Panel.RateAppPanelController.OnStarToggleClick @S2
print Panel.RateAppPanelController.starCount
print S2.Toggle.isOn
print S3.Toggle.isOn
call Panel.RateAppPanelController.OnStarToggleClick @Stray
print Panel.RateAppPanelController.starCount
call Panel.RateAppPanelController.Close
call Panel.RateAppPanelController.Show
print S5.Toggle.isOn"));
    }
}
