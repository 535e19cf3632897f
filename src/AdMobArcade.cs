public class AdMobArcade : AdMobTrigger<AdMobArcade> {
}
