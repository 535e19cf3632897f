public class AdMobTime : AdMobTrigger<AdMobTime> {
}
