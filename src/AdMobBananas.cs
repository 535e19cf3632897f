public class AdMobBananas : AdMobTrigger<AdMobBananas> {
}
