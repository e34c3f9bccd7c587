/*
 * Holds a large set of public delegate-typed fields alongside three Windows kernel32 imports that
 * load a native library, resolve an exported function by name and release the library again. The
 * fields are per-instance state and stay null until assigned, while the imports are static and
 * keep no state of their own. The calls only work in order: a nonzero handle from LoadLibrary
 * feeds GetProcAddress, and FreeLibrary on that handle must come after the last call made through
 * any address it resolved. Many fields share one delegate type, so the type alone does not tell
 * which function a field is meant to carry.
 */
using System;
using System.Runtime.InteropServices;
namespace Singletons
{
    internal sealed partial class LibraryLoader
    {
        
        #region Fields

        /// <summary>
        /// Each field below is a public instance field, neither a property nor readonly, so any
        /// code in this assembly can read or replace it at any time; because the class is internal,
        /// nothing outside the assembly can reach them. Invoking a field that was never assigned
        /// throws NullReferenceException, so callers either check for null or use ?.Invoke. A
        /// caller that copies the field into a local before checking and invoking it keeps one
        /// consistent delegate even if another thread replaces the field in between.
        /// </summary>
        public Callback01 Function001;
        /// <summary>
        /// Callback01 followed by Callback02 is the same pairing that opens each Callback01,
        /// Callback02, PathCallback trio further down, such as FillColor, FillColorCmyk and
        /// FillColorSep; here the pair is followed by Callback03 instead.
        /// </summary>
        public Callback02 Function002;
        /// <summary>
        /// Callback03 recurs across the whole list, so the compiler accepts the same delegate
        /// instance in any of those fields; which native entry a field holds is decided solely by
        /// the code that assigns it.
        /// </summary>
        public Callback03 Function003;
        public Callback04 Function004;
        /// <summary>
        /// TwoTextCallback also types Function011, Function036, Function042, Function123,
        /// Function124 and more. Assigning a delegate meant for one of these fields to another
        /// still compiles, so such a mix-up only shows when the call runs.
        /// </summary>
        public TwoTextCallback Function005;
        public Callback05 Function006;
        public Callback06 Function007;
        public Callback07 Function008;
        public Callback03 Function009;
        public Callback08 Function010;
        public TwoTextCallback Function011;
        public Callback05 Function012;
        public Callback09 Function013;
        public Callback10 Function014;
        public Callback11 Function015;
        public Callback12 Function016;
        public Callback13 Function017;
        public Callback14 Function018;
        public Callback15 Function019;
        public Callback16 Function020;
        public Callback17 Function021;
        public Callback17 Function022;
        public Callback18 Function023;
        public Callback17 Function024;
        public Callback19 Function025;
        public Callback05 Function026;
        public Callback20 Function027;
        public Callback17 Function028;
        /// <summary>
        /// Function029 is the only field typed FourDoubleTwoTextCallback, so a delegate of that
        /// type cannot be put into any other field by mistake.
        /// </summary>
        public FourDoubleTwoTextCallback Function029;
        public Callback21 Function030;
        public Callback22 Function031;
        public Callback03 Function032;
        public Callback23 Function033;
        public Callback24 Function034;
        public Callback25 Function035;
        public TwoTextCallback Function036;
        public Callback05 Function037;
        public Callback11 Function038;
        public Callback26 Function039;
        public Callback11 Function040;
        public Callback17 Function041;
        public TwoTextCallback Function042;
        public Callback27 Function043;
        public Callback27 Function044;
        public Callback28 Function045;
        public Callback29 Function046;
        public Callback29 Function047;
        public Callback11 Function048;
        public Callback11 Function049;
        public Callback11 Function050;
        public Callback03 Function051;
        public Callback27 Function052;
        public Callback03 Function053;
        public Callback27 Function054;
        public Callback03 Function055;
        public Callback29 Function056;
        public Callback03 Function057;
        public Callback30 Function058;
        public Callback27 Function059;
        public Callback27 Function060;
        public Callback11 Function061;
        public Callback03 Function062;
        public Callback27 Function063;
        public Callback27 Function064;
        public Callback03 Function065;
        public Callback31 Function066;
        public Callback03 Function067;
        public Callback27 Function068;
        public Callback27 Function069;
        public Callback29 Function070;
        public Callback27 Function071;
        public Callback03 Function072;
        public Callback03 Function073;
        public Callback27 Function074;
        public Callback27 Function075;
        public Callback27 Function076;
        public Callback07 Function077;
        public Callback32 Function078;
        public Callback33 Function079;
        public Callback34 Function080;
        public Callback27 Function081;
        public Callback29 Function082;
        public Callback03 Function083;
        public Callback29 Function084;
        public Callback31 Function085;
        public Callback03 Function086;
        /// <summary>
        /// Callback35 also types Function136, Function495, Function614 and Function663.
        /// </summary>
        public Callback35 Function087;
        public Callback36 Function088;
        public Callback07 Function089;
        public Callback37 Function090;
        public Callback31 Function091;
        public Callback29 Function092;
        public Callback29 Function093;
        public Callback03 Function094;
        public Callback38 Function095;
        public Callback38 Function096;
        public Callback39 Function097;
        public Callback40 Function098;
        public Callback41 Function099;
        public Callback29 Function100;
        public Callback42 Function101;
        public Callback03 Function102;
        public Callback43 Function103;
        public Callback40 Function104;
        public Callback43 Function105;
        public Callback03 Function106;
        public Callback44 Function107;
        public Callback29 Function108;
        public Callback44 Function109;
        /// <summary>
        /// Function110 through Function112 form a run of three Callback45 fields, a layout repeated
        /// by Function425 through Function427; Function245 and Function338 use the same type.
        /// </summary>
        public Callback45 Function110;
        public Callback45 Function111;
        public Callback45 Function112;
        public Callback29 Function113;
        public Callback03 Function114;
        public Callback38 Function115;
        public Callback44 Function116;
        public Callback38 Function117;
        public Callback31 Function118;
        public Callback29 Function119;
        public Callback41 Function120;
        public Callback03 Function121;
        public Callback29 Function122;
        public TwoTextCallback Function123;
        public TwoTextCallback Function124;
        public Callback29 Function125;
        public Callback29 Function126;
        public Callback03 Function127;
        public Callback03 Function128;
        public Callback46 Function129;
        public Callback47 Function130;
        public Callback48 Function131;
        public Callback41 Function132;
        public Callback07 Function133;
        public Callback20 Function134;
        public Callback06 Function135;
        public Callback35 Function136;
        public Callback49 Function137;
        public Callback02 Function138;
        public Callback29 Function139;
        public Callback50 Function140;
        public Callback28 Function141;
        public Callback03 Function142;
        public Callback27 Function143;
        /// <summary>
        /// ThreeTextCallback also types Function194 and Function484.
        /// </summary>
        public ThreeTextCallback Function144;
        public Callback03 Function145;
        public Callback03 Function146;
        public Callback27 Function147;
        public Callback03 Function148;
        public Callback03 Function149;
        public Callback03 Function150;
        public Callback29 Function151;
        public TwoTextCallback Function152;
        public Callback27 Function153;
        public Callback51 Function154;
        public Callback08 Function155;
        public Callback52 Function156;
        public Callback24 Function157;
        /// <summary>
        /// Function158 is the only SixDoubleCallback field.
        /// </summary>
        public SixDoubleCallback Function158;
        public Callback53 Function159;
        public Callback54 Function160;
        public Callback52 Function161;
        public Callback55 Function162;
        /// <summary>
        /// ThreeDoubleTextCallback also types Function182, Function186 and Function192.
        /// </summary>
        public ThreeDoubleTextCallback Function163;
        public Callback56 Function164;
        public Callback57 Function165;
        public Callback58 Function166;
        public Callback02 Function167;
        public Callback04 Function168;
        public Callback59 Function169;
        public Callback02 Function170;
        public Callback60 Function171;
        public Callback61 Function172;
        public Callback62 Function173;
        public Callback03 Function174;
        public Callback03 Function175;
        public Callback03 Function176;
        public Callback63 Function177;
        public Callback64 Function178;
        public Callback65 Function179;
        public Callback66 Function180;
        public Callback67 Function181;
        public ThreeDoubleTextCallback Function182;
        public Callback68 Function183;
        public Callback64 Function184;
        public Callback01 Function185;
        public ThreeDoubleTextCallback Function186;
        public Callback69 Function187;
        public Callback70 Function188;
        public Callback17 Function189;
        public Callback17 Function190;
        /// <summary>
        /// Function191 is the only ElevenValueCallback field.
        /// </summary>
        public ElevenValueCallback Function191;
        public ThreeDoubleTextCallback Function192;
        public Callback27 Function193;
        public ThreeTextCallback Function194;
        public Callback27 Function195;
        public Callback27 Function196;
        public Callback71 Function197;
        public Callback30 Function198;
        public Callback72 Function199;
        public Callback11 Function200;
        public Callback27 Function201;
        public Callback27 Function202;
        public Callback27 Function203;
        public Callback27 Function204;
        public Callback07 Function205;
        public Callback33 Function206;
        public Callback73 Function207;
        public Callback74 Function208;
        public Callback30 Function209;
        public Callback75 Function210;
        public Callback76 Function211;
        public Callback11 Function212;
        public Callback03 Function213;
        public Callback29 Function214;
        public Callback11 Function215;
        public Callback77 Function216;
        public Callback27 Function217;
        public Callback11 Function218;
        public Callback27 Function219;
        public Callback78 Function220;
        public Callback68 Function221;
        public Callback17 Function222;
        public Callback29 Function223;
        public Callback03 Function224;
        public Callback27 Function225;
        /// <summary>
        /// HandleCallback types Function226, Function228 and Function229, then scattered fields
        /// such as Function250, Function348 and Function410, ending with the run Function473 to
        /// Function475. As with the other shared types, the compiler cannot tell these fields
        /// apart.
        /// </summary>
        public HandleCallback Function226;
        public Callback27 Function227;
        public HandleCallback Function228;
        public HandleCallback Function229;
        public Callback27 Function230;
        public Callback27 Function231;
        public Callback27 Function232;
        public Callback03 Function233;
        public Callback06 Function234;
        public Callback06 Function235;
        public Callback03 Function236;
        public Callback79 Function237;
        public Callback79 Function238;
        public Callback38 Function239;
        public Callback03 Function240;
        public Callback44 Function241;
        public Callback03 Function242;
        public Callback29 Function243;
        public Callback03 Function244;
        public Callback45 Function245;
        public Callback80 Function246;
        public Callback43 Function247;
        public Callback38 Function248;
        public Callback81 Function249;
        public HandleCallback Function250;
        public Callback03 Function251;
        public Callback03 Function252;
        public Callback79 Function253;
        public Callback82 Function254;
        public Callback83 Function255;
        public Callback84 Function256;
        public Callback83 Function257;
        public Callback79 Function258;
        public HandleCallback Function259;
        public Callback79 Function260;
        public Callback03 Function261;
        public Callback03 Function262;
        public Callback44 Function263;
        public Callback83 Function264;
        public HandleCallback Function265;
        public Callback27 Function266;
        public Callback03 Function267;
        public Callback38 Function268;
        public HandleCallback Function269;
        public Callback27 Function270;
        public HandleCallback Function271;
        public Callback07 Function272;
        public Callback33 Function273;
        public Callback03 Function274;
        public Callback29 Function275;
        public Callback38 Function276;
        public HandleCallback Function277;
        public Callback85 Function278;
        public Callback03 Function279;
        public Callback27 Function280;
        public Callback27 Function281;
        public Callback03 Function282;
        public Callback03 Function283;
        public Callback27 Function284;
        public Callback07 Function285;
        public Callback03 Function286;
        public Callback03 Function287;
        public Callback44 Function288;
        public Callback03 Function289;
        public Callback44 Function290;
        public Callback03 Function291;
        public Callback44 Function292;
        public Callback03 Function293;
        public Callback44 Function294;
        public Callback79 Function295;
        public Callback03 Function296;
        public Callback79 Function297;
        public Callback03 Function298;
        public Callback44 Function299;
        public Callback03 Function300;
        public Callback79 Function301;
        public Callback79 Function302;
        public Callback03 Function303;
        public Callback79 Function304;
        public Callback42 Function305;
        public Callback03 Function306;
        public Callback29 Function307;
        public Callback03 Function308;
        public Callback03 Function309;
        public Callback03 Function310;
        public Callback03 Function311;
        public Callback03 Function312;
        public Callback03 Function313;
        public Callback42 Function314;
        public Callback03 Function315;
        public Callback03 Function316;
        public Callback38 Function317;
        public Callback38 Function318;
        public Callback03 Function319;
        public Callback29 Function320;
        public Callback29 Function321;
        public Callback86 Function322;
        public Callback79 Function323;
        public Callback03 Function324;
        public Callback79 Function325;
        public Callback83 Function326;
        public Callback03 Function327;
        public Callback42 Function328;
        public Callback27 Function329;
        public Callback79 Function330;
        public Callback83 Function331;
        /// <summary>
        /// Function332 to Function334 run Callback87, Callback88, Callback87, and Function446 and
        /// Function447 later repeat the Callback87, Callback88 pair.
        /// </summary>
        public Callback87 Function332;
        public Callback88 Function333;
        public Callback87 Function334;
        public Callback03 Function335;
        public Callback03 Function336;
        public Callback39 Function337;
        public Callback45 Function338;
        public Callback31 Function339;
        public Callback27 Function340;
        public Callback11 Function341;
        /// <summary>
        /// Callback89 also types Function533, Function609, Function630, Function688 and
        /// Function696.
        /// </summary>
        public Callback89 Function342;
        public Callback27 Function343;
        public Callback79 Function344;
        public Callback38 Function345;
        public Callback38 Function346;
        public Callback11 Function347;
        public HandleCallback Function348;
        public Callback27 Function349;
        public Callback03 Function350;
        public Callback44 Function351;
        public Callback03 Function352;
        public Callback03 Function353;
        public Callback03 Function354;
        public Callback03 Function355;
        public Callback44 Function356;
        public Callback03 Function357;
        public Callback44 Function358;
        public Callback29 Function359;
        public Callback11 Function360;
        public Callback03 Function361;
        public Callback27 Function362;
        public Callback03 Function363;
        public Callback33 Function364;
        public Callback27 Function365;
        public HandleCallback Function366;
        public Callback27 Function367;
        public Callback29 Function368;
        public Callback03 Function369;
        public Callback29 Function370;
        public Callback38 Function371;
        public Callback29 Function372;
        public Callback29 Function373;
        public Callback29 Function374;
        public Callback03 Function375;
        public Callback79 Function376;
        public Callback03 Function377;
        public Callback03 Function378;
        public Callback27 Function379;
        public Callback03 Function380;
        public Callback44 Function381;
        public Callback03 Function382;
        public Callback03 Function383;
        public Callback79 Function384;
        public Callback03 Function385;
        public Callback79 Function386;
        public Callback03 Function387;
        public Callback03 Function388;
        public Callback79 Function389;
        public Callback44 Function390;
        public Callback79 Function391;
        public Callback84 Function392;
        public Callback03 Function393;
        public Callback83 Function394;
        public Callback79 Function395;
        public Callback27 Function396;
        public Callback79 Function397;
        public Callback27 Function398;
        public Callback39 Function399;
        public Callback27 Function400;
        public Callback79 Function401;
        public Callback27 Function402;
        public Callback03 Function403;
        public Callback03 Function404;
        public Callback03 Function405;
        public Callback90 Function406;
        public Callback83 Function407;
        public Callback91 Function408;
        public Callback83 Function409;
        public HandleCallback Function410;
        public Callback92 Function411;
        public Callback29 Function412;
        public Callback03 Function413;
        public Callback03 Function414;
        public Callback38 Function415;
        public HandleCallback Function416;
        public Callback40 Function417;
        public Callback41 Function418;
        public Callback93 Function419;
        public Callback03 Function420;
        public Callback03 Function421;
        public Callback03 Function422;
        public HandleCallback Function423;
        public Callback92 Function424;
        public Callback45 Function425;
        public Callback45 Function426;
        public Callback45 Function427;
        public Callback29 Function428;
        public Callback03 Function429;
        public Callback38 Function430;
        public Callback44 Function431;
        public Callback38 Function432;
        public Callback86 Function433;
        /// <summary>
        /// Function434 to Function436 are three Callback92 fields in a row; the type also covers
        /// Function411, Function424, Function524 and Function527.
        /// </summary>
        public Callback92 Function434;
        public Callback92 Function435;
        public Callback92 Function436;
        public Callback94 Function437;
        public Callback79 Function438;
        public Callback44 Function439;
        public Callback03 Function440;
        public Callback79 Function441;
        public Callback03 Function442;
        public Callback03 Function443;
        /// <summary>
        /// Function444 and Function445 are the only Callback95 fields.
        /// </summary>
        public Callback95 Function444;
        public Callback95 Function445;
        public Callback87 Function446;
        public Callback88 Function447;
        public Callback27 Function448;
        public Callback79 Function449;
        public Callback83 Function450;
        public Callback83 Function451;
        public Callback33 Function452;
        public Callback27 Function453;
        public Callback79 Function454;
        public Callback27 Function455;
        public Callback03 Function456;
        /// <summary>
        /// Function457 to Function465 are nine consecutive Callback27 fields, so reordering
        /// assignments within this run still compiles, and each field must be checked by hand for
        /// the delegate it receives.
        /// </summary>
        public Callback27 Function457;
        public Callback27 Function458;
        public Callback27 Function459;
        public Callback27 Function460;
        public Callback27 Function461;
        public Callback27 Function462;
        public Callback27 Function463;
        public Callback27 Function464;
        public Callback27 Function465;
        public Callback96 Function466;
        public Callback29 Function467;
        public Callback31 Function468;
        public Callback31 Function469;
        public Callback03 Function470;
        public Callback27 Function471;
        public Callback27 Function472;
        public HandleCallback Function473;
        public HandleCallback Function474;
        public HandleCallback Function475;
        public Callback27 Function476;
        /// <summary>
        /// Callback97 types only Function477 and Function503, and Callback98 only Function479 and
        /// Function508.
        /// </summary>
        public Callback97 Function477;
        public TwoTextCallback Function478;
        public Callback98 Function479;
        public Callback27 Function480;
        public Callback03 Function481;
        public TwoTextCallback Function482;
        public TwoTextCallback Function483;
        public ThreeTextCallback Function484;
        public Callback99 Function485;
        public Callback29 Function486;
        public Callback29 Function487;
        public Callback29 Function488;
        public Callback03 Function489;
        public Callback12 Function490;
        public Callback28 Function491;
        public Callback32 Function492;
        public Callback27 Function493;
        public Callback83 Function494;
        public Callback35 Function495;
        public Callback27 Function496;
        public Callback05 Function497;
        public Callback03 Function498;
        public Callback05 Function499;
        public Callback11 Function500;
        public Callback100 Function501;
        public Callback27 Function502;
        public Callback97 Function503;
        public Callback03 Function504;
        public Callback11 Function505;
        public Callback101 Function506;
        public TwoTextCallback Function507;
        public Callback98 Function508;
        public Callback07 Function509;
        public Callback05 Function510;
        public Callback11 Function511;
        public Callback27 Function512;
        public Callback79 Function513;
        public Callback27 Function514;
        public Callback03 Function515;
        public Callback11 Function516;
        public Callback03 Function517;
        public Callback03 Function518;
        public Callback27 Function519;
        public Callback27 Function520;
        public Callback79 Function521;
        public Callback27 Function522;
        public Callback03 Function523;
        public Callback92 Function524;
        public TwoTextCallback Function525;
        public Callback27 Function526;
        public Callback92 Function527;
        public Callback09 Function528;
        public Callback102 Function529;
        public Callback80 Function530;
        public Callback26 Function531;
        public Callback103 Function532;
        public Callback89 Function533;
        public Callback03 Function534;
        public Callback03 Function535;
        public Callback27 Function536;
        public Callback03 Function537;
        public Callback03 Function538;
        public Callback03 Function539;
        public Callback03 Function540;
        public Callback11 Function541;
        public Callback03 Function542;
        public Callback03 Function543;
        public Callback03 Function544;
        public Callback03 Function545;
        public Callback11 Function546;
        public Callback27 Function547;
        public Callback03 Function548;
        public Callback27 Function549;
        public Callback11 Function550;
        public Callback27 Function551;
        public Callback03 Function552;
        /// <summary>
        /// Function553 to Function557 each use a delegate type that no other field uses,
        /// Callback104 through Callback108 in order.
        /// </summary>
        public Callback104 Function553;
        public Callback105 Function554;
        public Callback106 Function555;
        public Callback107 Function556;
        public Callback108 Function557;
        public Callback27 Function558;
        public Callback29 Function559;
        public TwoTextCallback Function560;
        public Callback03 Function561;
        public Callback26 Function562;
        public Callback109 Function563;
        public Callback03 Function564;
        public Callback03 Function565;
        public Callback11 Function566;
        public Callback20 Function567;
        public Callback11 Function568;
        public Callback84 Function569;
        public Callback27 Function570;
        public Callback11 Function571;
        public Callback11 Function572;
        public Callback84 Function573;
        /// <summary>
        /// Function574 to Function580 are seven Callback03 fields, followed by four Callback27
        /// fields from Function581 to Function584.
        /// </summary>
        public Callback03 Function574;
        public Callback03 Function575;
        public Callback03 Function576;
        public Callback03 Function577;
        public Callback03 Function578;
        public Callback03 Function579;
        public Callback03 Function580;
        public Callback27 Function581;
        public Callback27 Function582;
        public Callback27 Function583;
        public Callback27 Function584;
        public Callback07 Function585;
        public Callback110 Function586;
        public Callback111 Function587;
        public Callback07 Function588;
        public Callback112 Function589;
        public Callback31 Function590;
        public Callback113 Function591;
        public Callback24 Function592;
        public Callback80 Function593;
        public Callback03 Function594;
        public Callback11 Function595;
        public Callback03 Function596;
        public Callback11 Function597;
        public Callback29 Function598;
        public Callback29 Function599;
        public Callback07 Function600;
        public Callback11 Function601;
        public Callback29 Function602;
        public Callback41 Function603;
        public TwoTextCallback Function604;
        public Callback29 Function605;
        public Callback27 Function606;
        public Callback27 Function607;
        public Callback29 Function608;
        public Callback89 Function609;
        public Callback03 Function610;
        public Callback02 Function611;
        public TwoTextCallback Function612;
        /// <summary>
        /// PathCallback first appears here outside the trio layout; it later types FillColorSep,
        /// Function644, Function737, Function745, Function755, Function756 and Function766.
        /// </summary>
        public PathCallback Function613;
        public Callback35 Function614;
        public Callback112 Function615;
        public Callback11 Function616;
        /// <summary>
        /// EmbeddedFile breaks from the numbered naming and shares Callback80 with Function246,
        /// Function530 and Function593. The descriptive names from here through
        /// FormFieldSubmitActionEx are in alphabetical order, which a new field would need to
        /// respect to keep the block that way.
        /// </summary>
        public Callback80 EmbeddedFile;
        /// <summary>
        /// FillColor, FillColorCmyk and FillColorSep form the first Callback01, Callback02,
        /// PathCallback trio. The same three types recur in the same order at Function642 to
        /// Function644, Function735 to Function737, Function743 to Function745 and Function753 to
        /// Function755, so a delegate for one member of a trio fits the matching slot of every
        /// other trio.
        /// </summary>
        public Callback01 FillColor;
        public Callback02 FillColorCmyk;
        public PathCallback FillColorSep;
        /// <summary>
        /// FillShader and FillTilingPattern both use Callback11, the same type as Function015 and
        /// many numbered fields.
        /// </summary>
        public Callback11 FillShader;
        public Callback11 FillTilingPattern;
        public Callback03 FindImagesMode;
        public Callback03 FontEncoding;
        /// <summary>
        /// FontFlags shares Callback71 only with Function197.
        /// </summary>
        public Callback71 FontFlags;
        /// <summary>
        /// Callback29 is shared by FormFieldAlignment, FormFieldAnnotFlags, FormFieldCalcOrder,
        /// FormFieldChoiceType, FormFieldComb, FormFieldFlags, FormFieldFont,
        /// FormFieldHighlightMode, FormFieldMaxLen, FormFieldNoExport, FormFieldOptional,
        /// FormFieldPage, FormFieldPrintable, FormFieldReadOnly, FormFieldRequired,
        /// FormFieldRotation and FormFieldStandardFont. Their names are the only thing that keeps
        /// them apart at compile time.
        /// </summary>
        public Callback29 FormFieldAlignment;
        public Callback29 FormFieldAnnotFlags;
        /// <summary>
        /// FormFieldBackgroundColor and FormFieldBorderColor each head a group typed Callback110,
        /// Callback24, Callback114, Callback115 in that order. Callback110 also types
        /// FormFieldColor, Function586 and Function672.
        /// </summary>
        public Callback110 FormFieldBackgroundColor;
        public Callback24 FormFieldBackgroundColorCmyk;
        /// <summary>
        /// Callback114 types only the two Gray fields and Function620.
        /// </summary>
        public Callback114 FormFieldBackgroundColorGray;
        public Callback115 FormFieldBackgroundColorSep;
        public Callback110 FormFieldBorderColor;
        public Callback24 FormFieldBorderColorCmyk;
        public Callback114 FormFieldBorderColorGray;
        public Callback115 FormFieldBorderColorSep;
        /// <summary>
        /// FormFieldBorderStyle shares Callback111 only with Function587.
        /// </summary>
        public Callback111 FormFieldBorderStyle;
        /// <summary>
        /// FormFieldBounds shares Callback24 with the three Cmyk color fields and with numbered
        /// fields such as Function034 and Function650. Because of that, the compiler accepts the
        /// same delegate in a bounds slot or a color slot, and only the assigning code keeps them
        /// apart.
        /// </summary>
        public Callback24 FormFieldBounds;
        public Callback29 FormFieldCalcOrder;
        /// <summary>
        /// Callback07 types FormFieldCaption, FormFieldChildTitle, FormFieldDefaultValue,
        /// FormFieldDescription and FormFieldResetAction, as well as Function621 and others.
        /// </summary>
        public Callback07 FormFieldCaption;
        /// <summary>
        /// Callback31 types FormFieldCheckStyle, FormFieldIcon and FormFieldSignatureImage.
        /// </summary>
        public Callback31 FormFieldCheckStyle;
        public Callback07 FormFieldChildTitle;
        /// <summary>
        /// FormFieldChoiceSub is the only Callback116 field.
        /// </summary>
        public Callback116 FormFieldChoiceSub;
        public Callback29 FormFieldChoiceType;
        public Callback110 FormFieldColor;
        public Callback24 FormFieldColorCmyk;
        public Callback115 FormFieldColorSep;
        public Callback29 FormFieldComb;
        public Callback07 FormFieldDefaultValue;
        public Callback07 FormFieldDescription;
        public Callback29 FormFieldFlags;
        public Callback29 FormFieldFont;
        public Callback29 FormFieldHighlightMode;
        public Callback31 FormFieldIcon;
        /// <summary>
        /// Callback117 also types Function619 and Function716.
        /// </summary>
        public Callback117 FormFieldIconStyle;
        public Callback29 FormFieldMaxLen;
        public Callback29 FormFieldNoExport;
        public Callback29 FormFieldOptional;
        public Callback29 FormFieldPage;
        public Callback29 FormFieldPrintable;
        public Callback29 FormFieldReadOnly;
        public Callback29 FormFieldRequired;
        public Callback07 FormFieldResetAction;
        /// <summary>
        /// Callback06 types FormFieldRichTextString and FormFieldSubmitAction, as well as
        /// Function007, Function135, Function234, Function235 and Function709.
        /// </summary>
        public Callback06 FormFieldRichTextString;
        public Callback29 FormFieldRotation;
        public Callback31 FormFieldSignatureImage;
        public Callback29 FormFieldStandardFont;
        public Callback06 FormFieldSubmitAction;
        /// <summary>
        /// FormFieldSubmitActionEx is the only Callback118 field.
        /// </summary>
        public Callback118 FormFieldSubmitActionEx;
        /// <summary>
        /// The numbered naming resumes here with Function618, which shares Callback29 with
        /// FormFieldAlignment and the other Callback29 fields above.
        /// </summary>
        public Callback29 Function618;
        public Callback117 Function619;
        public Callback114 Function620;
        public Callback07 Function621;
        public TwoTextCallback Function622;
        public Callback29 Function623;
        public Callback11 Function624;
        public Callback29 Function625;
        public Callback05 Function626;
        public Callback05 Function627;
        public Callback05 Function628;
        public Callback05 Function629;
        public Callback89 Function630;
        public Callback03 Function631;
        public Callback04 Function632;
        public Callback119 Function633;
        public Callback03 Function634;
        public Callback03 Function635;
        public Callback31 Function636;
        public Callback07 Function637;
        public Callback03 Function638;
        public Callback03 Function639;
        public Callback05 Function640;
        public Callback03 Function641;
        /// <summary>
        /// Function642 to Function644 repeat the FillColor trio's types.
        /// </summary>
        public Callback01 Function642;
        public Callback02 Function643;
        public PathCallback Function644;
        public Callback12 Function645;
        public Callback11 Function646;
        public Callback03 Function647;
        public Callback11 Function648;
        public Callback28 Function649;
        public Callback24 Function650;
        public Callback29 Function651;
        public Callback112 Function652;
        public Callback29 Function653;
        public Callback29 Function654;
        public Callback112 Function655;
        public Callback29 Function656;
        public Callback112 Function657;
        public Callback41 Function658;
        public Callback03 Function659;
        public Callback03 Function660;
        public Callback120 Function661;
        public Callback29 Function662;
        public Callback35 Function663;
        public Callback11 Function664;
        public Callback11 Function665;
        public Callback31 Function666;
        public Callback31 Function667;
        public Callback07 Function668;
        public Callback29 Function669;
        public Callback29 Function670;
        public Callback03 Function671;
        public Callback110 Function672;
        public Callback112 Function673;
        public Callback121 Function674;
        public Callback122 Function675;
        public Callback07 Function676;
        public Callback07 Function677;
        public Callback07 Function678;
        public Callback123 Function679;
        public Callback31 Function680;
        public Callback07 Function681;
        public Callback07 Function682;
        public Callback31 Function683;
        public Callback03 Function684;
        public Callback31 Function685;
        public Callback11 Function686;
        public Callback24 Function687;
        public Callback89 Function688;
        public Callback12 Function689;
        public Callback03 Function690;
        public Callback03 Function691;
        public Callback11 Function692;
        public Callback27 Function693;
        public Callback31 Function694;
        public Callback03 Function695;
        public Callback89 Function696;
        public Callback03 Function697;
        public Callback03 Function698;
        public Callback29 Function699;
        public Callback29 Function700;
        public Callback28 Function701;
        public Callback28 Function702;
        public Callback07 Function703;
        public Callback24 Function704;
        public Callback32 Function705;
        public Callback29 Function706;
        public Callback124 Function707;
        public Callback29 Function708;
        public Callback06 Function709;
        public Callback29 Function710;
        public Callback29 Function711;
        public Callback11 Function712;
        /// <summary>
        /// Function713 to Function730 reuse a small set of types in a repeating layout. Callback125
        /// and Callback126 open and close the span at Function713, Function714 and Function729,
        /// Function730. Callback127 and Callback128 appear at Function717, Function718 and again at
        /// Function724, Function725, and Callback131 and Callback133 each appear twice.
        /// </summary>
        public Callback125 Function713;
        public Callback126 Function714;
        public Callback112 Function715;
        public Callback117 Function716;
        public Callback127 Function717;
        public Callback128 Function718;
        public Callback129 Function719;
        public Callback130 Function720;
        public Callback131 Function721;
        public Callback20 Function722;
        public Callback131 Function723;
        public Callback127 Function724;
        public Callback128 Function725;
        public Callback132 Function726;
        public Callback133 Function727;
        public Callback133 Function728;
        public Callback125 Function729;
        public Callback126 Function730;
        public Callback11 Function731;
        public Callback11 Function732;
        public Callback03 Function733;
        public Callback28 Function734;
        /// <summary>
        /// Function735 to Function737 form another Callback01, Callback02, PathCallback trio.
        /// </summary>
        public Callback01 Function735;
        public Callback02 Function736;
        public PathCallback Function737;
        public Callback02 Function738;
        public Callback29 Function739;
        public Callback50 Function740;
        public Callback28 Function741;
        public Callback03 Function742;
        /// <summary>
        /// Function743 to Function745 repeat the same trio of types.
        /// </summary>
        public Callback01 Function743;
        public Callback02 Function744;
        public PathCallback Function745;
        public Callback03 Function746;
        public Callback28 Function747;
        public Callback28 Function748;
        public Callback11 Function749;
        public Callback28 Function750;
        public Callback28 Function751;
        public Callback03 Function752;
        /// <summary>
        /// Function753 to Function755 form the last trio, followed by Function756 as a second
        /// PathCallback field in a row.
        /// </summary>
        public Callback01 Function753;
        public Callback02 Function754;
        public PathCallback Function755;
        public PathCallback Function756;
        public Callback12 Function757;
        public Callback28 Function758;
        public Callback28 Function759;
        public Callback28 Function760;
        public Callback03 Function761;
        public Callback29 Function762;
        public Callback05 Function763;
        public Callback134 Function764;
        public Callback05 Function765;
        public PathCallback Function766;
        public TwoTextCallback Function767;
        public Callback10 Function768;
        public Callback96 Function769;
        public Callback135 Function770;
        public Callback03 Function771;
        public Callback12 Function772;
        public Callback30 Function773;
        public Callback136 Function774;
        public Callback27 Function775;
        public Callback27 Function776;
        public Callback137 Function777;
        public Callback11 Function778;
        public Callback27 Function779;
        public Callback03 Function780;
        public Callback03 Function781;
        public Callback03 Function782;
        /// <summary>
        /// Function783 is the last delegate field; the members after it are static and touch none
        /// of the instance fields.
        /// </summary>
        public Callback03 Function783;

        #endregion

        #region DLL

        /// <summary>
        /// Maps to kernel32's LoadLibrary; with the C# defaults CharSet.Ansi and ExactSpelling
        /// false, the runtime falls back to the LoadLibraryA export, so path is marshaled in the
        /// system ANSI code page. The result is a module handle, or 0 on failure, and since
        /// SetLastError stays false, Marshal.GetLastWin32Error is not a reliable cause.
        /// kernel32.dll exists only on Windows, so elsewhere the first call throws
        /// DllNotFoundException. Windows counts loads per module: loading twice and freeing once
        /// leaves the count at 1 and the module mapped.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "LoadLibrary")]
        internal static extern nint LoadLibrary(string path);
        /// <summary>
        /// FreeLibrary decrements that count, and its Win32 BOOL surfaces as an int that is nonzero
        /// on success and 0 on failure. Continuing the example, the second FreeLibrary takes the
        /// count from 1 to 0 and unmaps the module. After that, every address GetProcAddress
        /// returned for that handle, and any delegate wrapping one, points at released memory, so
        /// this call belongs after the last invocation through those fields, with one FreeLibrary
        /// per successful LoadLibrary.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "FreeLibrary")]
        internal static extern int FreeLibrary(nint module);
        /// <summary>
        /// GetProcAddress is exported under exactly this name and takes an ANSI export name, which
        /// matches the default string marshaling here. It returns the export's address, or 0 when
        /// module has no export with that exact, case-sensitive name, so a zero must be checked
        /// before the address is turned into a delegate. module must be a handle that is still
        /// loaded, such as a nonzero LoadLibrary result. Because nint is pointer-sized, the
        /// signature holds in 32- and 64-bit processes, though LoadLibrary only succeeds for a
        /// library matching the process bitness.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetProcAddress")]
        internal static extern nint GetProcAddress(nint module, string procName);

        #endregion

    }
}
