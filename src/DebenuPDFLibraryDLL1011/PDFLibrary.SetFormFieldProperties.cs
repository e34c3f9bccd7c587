/*
 * Forwards setter calls for fill colour, fonts, an embedded-file string and form-field properties
 * from PDFLibrary to call holders kept in Singletons. Every method has the same two-way shape. If
 * the nativeDocument field is null, it returns an int read from Singletons.ResourceReader under a
 * key of its own. Otherwise it passes a member of nativeDocument, this instance's sessionId and
 * its own arguments, in declared order, to a holder and returns that holder's int. Holders are
 * reused across methods whose argument types match, so the nativeDocument member passed first is
 * what tells one operation from another.
 */
namespace DebenuPDFLibraryDLL1011 {
using System;


public partial class PDFLibrary {

  /// <summary>
  /// Index, Tag and NewValue go to AnnotStringPropertySetter right after the nativeDocument member
  /// and sessionId. Index and Tag are both int, so swapping them compiles and changes what is set.
  /// </summary>
  public int SetEmbeddedFileStrProperty(int Index, int Tag, string NewValue) {
    // The null test runs on every call, so an instance without a nativeDocument never reaches any
    // holder. Its result then comes only from the ResourceReader key.
    if (nativeDocument == null) {
      // Each key is used once in this file. The keys rise by four per method in declaration order,
      // from 2412 here to 2616 in the last method.
      return Singletons.ResourceReader.ReadInt32(2412);
    } else {
      // No try or catch surrounds the call, so whatever the holder returns or throws reaches the
      // caller unchanged.
      return Singletons.AnnotStringPropertySetter.Invoke(nativeDocument.cc1cf860b1485e073e30edb67c517ee66, this.sessionId, Index, Tag, NewValue);
    }
  }

  /// <summary>
  /// Red, Green and Blue are forwarded unscaled and unclamped, so the caller must meet whatever
  /// range the callee expects.
  /// </summary>
  public int SetFillColor(double Red, double Green, double Blue) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2416);
    } else {
      return Singletons.Marker092.Invoke(nativeDocument.c41bbf9cdb65ccd9ad5275b46746b6465, this.sessionId, Red, Green, Blue);
    }
  }

  /// <summary>
  /// Same shape as SetFillColor with a fourth double. With nativeDocument null, SetFillColorCMYK(0,
  /// 0, 0, 1) returns the value read for key 2420, and no holder is called.
  /// </summary>
  public int SetFillColorCMYK(double C, double M, double Y, double K) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2420);
    } else {
      return Singletons.InstanceHolder0403.Invoke(nativeDocument.ce15441ef66331c582028433ef19e85f0, this.sessionId, C, M, Y, K);
    }
  }

  /// <summary>
  /// ColorName is forwarded even when it is null or empty, and no lookup of the name happens in
  /// this method.
  /// </summary>
  public int SetFillColorSep(string ColorName, double Tint) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2424);
    } else {
      // Holder094 is reached through a named member rather than Invoke, but it takes the same
      // leading nativeDocument member and sessionId as the other holders.
      return Singletons.Holder094.c65b74b6c807321bdb9bcf4bd96232f9a(nativeDocument.c157e8d9b2042f1a9e3a458489b50ddeb, this.sessionId, ColorName, Tint);
    }
  }

  /// <summary>
  /// SetFillShader and SetFillTilingPattern both use StringArgCalls. Only the nativeDocument member
  /// passed first separates them, so pairing the wrong member sends the name to the other operation
  /// without any error here.
  /// </summary>
  public int SetFillShader(string ShaderName) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2428);
    } else {
      return Singletons.StringArgCalls.Invoke(nativeDocument.ce6e0dedffbc9ea74208843a4bb68d765, this.sessionId, ShaderName);
    }
  }

  public int SetFillTilingPattern(string PatternName) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2432);
    } else {
      return Singletons.StringArgCalls.Invoke(nativeDocument.cc30bc509ef27f21c03e16345f20de4b5, this.sessionId, PatternName);
    }
  }

  /// <summary>
  /// SingletonHolder0762 takes one int after sessionId and also serves SetFontEncoding.
  /// NewFindImagesMode is not checked against any set of modes.
  /// </summary>
  public int SetFindImagesMode(int NewFindImagesMode) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2436);
    } else {
      return Singletons.SingletonHolder0762.Invoke(nativeDocument.c18d092d74446ae361503ad9b17d53c2d, this.sessionId, NewFindImagesMode);
    }
  }

  public int SetFontEncoding(int Encoding) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2440);
    } else {
      return Singletons.SingletonHolder0762.Invoke(nativeDocument.ca33c65902cac5d7053c93e70d80f8430, this.sessionId, Encoding);
    }
  }

  /// <summary>
  /// All eight parameters are ints in a fixed order, so a reordering compiles and sets the wrong
  /// flag. Values are forwarded as given and are not reduced to 0 or 1.
  /// </summary>
  public int SetFontFlags(int Fixed, int Serif, int Symbolic, int Script, int Italic, int AllCap, int SmallCap, int ForceBold) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2444);
    } else {
      return Singletons.SingletonHolder95.Invoke(nativeDocument.c27d8b1a4cbd568bae0ad5d7f38ee35ba, this.sessionId, Fixed, Serif, Symbolic, Script, Italic, AllCap, SmallCap, ForceBold);
    }
  }

  /// <summary>
  /// From here on, each method takes Index first and forwards it untouched. Negative or
  /// out-of-range values are handled only by the callee.
  /// </summary>
  public int SetFormFieldAlignment(int Index, int Alignment) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2448);
    } else {
      // InstanceHolder0912 serves every method in this file whose arguments are Index plus one
      // int. The nativeDocument member alone decides whether alignment, flags, page, rotation or
      // another property is set.
      return Singletons.InstanceHolder0912.Invoke(nativeDocument.c834d88da17b079d3b0db66ffa091d141, this.sessionId, Index, Alignment);
    }
  }

  /// <summary>
  /// NewFlags goes as a single int, so any bits the caller combined arrive exactly as combined.
  /// </summary>
  public int SetFormFieldAnnotFlags(int Index, int NewFlags) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2452);
    } else {
      return Singletons.InstanceHolder0912.Invoke(nativeDocument.c7d446ab6b2ee6f2f57adfe9c59e59f56, this.sessionId, Index, NewFlags);
    }
  }

  /// <summary>
  /// Background and border colour each have RGB, CMYK, gray and separation forms, and
  /// SetFormFieldColor has all of these except gray. Each form reuses one holder: SlotHolder118,
  /// SingletonHolder0044, SlotHolder102 or InstanceHolder0553.
  /// </summary>
  public int SetFormFieldBackgroundColor(int Index, double Red, double Green, double Blue) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2456);
    } else {
      // With nativeDocument set, SetFormFieldBackgroundColor(3, 1, 0, 0) calls SlotHolder118 with
      // the member, sessionId, 3, 1, 0, 0 and returns its int.
      return Singletons.SlotHolder118.Invoke(nativeDocument.c25dd26086d042e64e0004c33c54be420, this.sessionId, Index, Red, Green, Blue);
    }
  }

  public int SetFormFieldBackgroundColorCMYK(int Index, double C, double M, double Y, double K) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2460);
    } else {
      // SingletonHolder0044 also carries SetFormFieldBounds. The four doubles therefore mean
      // nothing to the holder beyond their position.
      return Singletons.SingletonHolder0044.Invoke(nativeDocument.cb311dc099367126dd3e2617b861b214a, this.sessionId, Index, C, M, Y, K);
    }
  }

  /// <summary>
  /// One double carries the gray level, and no conversion to RGB happens here.
  /// </summary>
  public int SetFormFieldBackgroundColorGray(int Index, double Gray) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2464);
    } else {
      return Singletons.SlotHolder102.Invoke(nativeDocument.ca7a795fbbb00c6221a6baaeb9c419b6c, this.sessionId, Index, Gray);
    }
  }

  public int SetFormFieldBackgroundColorSep(int Index, string ColorName, double Tint) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2468);
    } else {
      return Singletons.InstanceHolder0553.Invoke(nativeDocument.c5768d1e66a8b8ea7c7bbff6804b5ee79, this.sessionId, Index, ColorName, Tint);
    }
  }

  /// <summary>
  /// Identical to SetFormFieldBackgroundColor except for the nativeDocument member and the
  /// ResourceReader key.
  /// </summary>
  public int SetFormFieldBorderColor(int Index, double Red, double Green, double Blue) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2472);
    } else {
      return Singletons.SlotHolder118.Invoke(nativeDocument.c42c9c5f372b8a096716537c87f8f324e, this.sessionId, Index, Red, Green, Blue);
    }
  }

  public int SetFormFieldBorderColorCMYK(int Index, double C, double M, double Y, double K) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2476);
    } else {
      return Singletons.SingletonHolder0044.Invoke(nativeDocument.ccd71fe187aa88a2a6592fb044e326955, this.sessionId, Index, C, M, Y, K);
    }
  }

  public int SetFormFieldBorderColorGray(int Index, double Gray) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2480);
    } else {
      return Singletons.SlotHolder102.Invoke(nativeDocument.cc0fa7b541918f83875f3755a2edf6303, this.sessionId, Index, Gray);
    }
  }

  public int SetFormFieldBorderColorSep(int Index, string ColorName, double Tint) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2484);
    } else {
      return Singletons.InstanceHolder0553.Invoke(nativeDocument.c07c8850c2fa9dcffd79a50bc6989355f, this.sessionId, Index, ColorName, Tint);
    }
  }

  /// <summary>
  /// Width, DashOn and DashOff are doubles and Style is an int, interleaved. InstanceHolder070 is
  /// used only by this method here, so its parameter order must match this call exactly.
  /// </summary>
  public int SetFormFieldBorderStyle(int Index, double Width, int Style, double DashOn, double DashOff) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2488);
    } else {
      return Singletons.InstanceHolder070.Invoke(nativeDocument.c25ea8636b7aed583dd02bcd46fcbd5e3, this.sessionId, Index, Width, Style, DashOn, DashOff);
    }
  }

  /// <summary>
  /// Left, Top, Width and Height take the positions that C, M, Y and K take in the CMYK setters. A
  /// zero or negative Width or Height is not rejected here.
  /// </summary>
  public int SetFormFieldBounds(int Index, double Left, double Top, double Width, double Height) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2492);
    } else {
      return Singletons.SingletonHolder0044.Invoke(nativeDocument.c097784ef0fb03807385a2ddcd66913e8, this.sessionId, Index, Left, Top, Width, Height);
    }
  }

  public int SetFormFieldCalcOrder(int Index, int Order) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2496);
    } else {
      return Singletons.InstanceHolder0912.Invoke(nativeDocument.c90f737734f25b9544a16ed52ee5b6647, this.sessionId, Index, Order);
    }
  }

  /// <summary>
  /// InstanceHolder0313 carries Index plus one string for the caption, child title, default value,
  /// description and reset action setters. A null string is passed on unchanged.
  /// </summary>
  public int SetFormFieldCaption(int Index, string NewCaption) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2500);
    } else {
      return Singletons.InstanceHolder0313.Invoke(nativeDocument.c07e8c61290006d24e487e0e10b807020, this.sessionId, Index, NewCaption);
    }
  }

  /// <summary>
  /// InstanceHolder1432 carries Index plus two ints, and SetFormFieldIcon and
  /// SetFormFieldSignatureImage use it as well.
  /// </summary>
  public int SetFormFieldCheckStyle(int Index, int CheckStyle, int Position) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2504);
    } else {
      return Singletons.InstanceHolder1432.Invoke(nativeDocument.c17215748397d3b5105de2bdc885dbb69, this.sessionId, Index, CheckStyle, Position);
    }
  }

  public int SetFormFieldChildTitle(int Index, string NewTitle) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2508);
    } else {
      return Singletons.InstanceHolder0313.Invoke(nativeDocument.c581fed9623e1e5d90feb5cac02dc4e0b, this.sessionId, Index, NewTitle);
    }
  }

  /// <summary>
  /// SubName and DisplayName are both strings, so their order is the only thing that tells them
  /// apart. SelfTypedHolder128 receives them in that order after SubIndex.
  /// </summary>
  public int SetFormFieldChoiceSub(int Index, int SubIndex, string SubName, string DisplayName) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2512);
    } else {
      return Singletons.SelfTypedHolder128.Invoke(nativeDocument.c50ffde81b773473cdcfc1bcb3260beda, this.sessionId, Index, SubIndex, SubName, DisplayName);
    }
  }

  public int SetFormFieldChoiceType(int Index, int ChoiceType) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2516);
    } else {
      return Singletons.InstanceHolder0912.Invoke(nativeDocument.c5ab6af31c3ed7939661448e2e940d676, this.sessionId, Index, ChoiceType);
    }
  }

  public int SetFormFieldColor(int Index, double Red, double Green, double Blue) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2520);
    } else {
      return Singletons.SlotHolder118.Invoke(nativeDocument.cca7cf01179044f714299b87667f13647, this.sessionId, Index, Red, Green, Blue);
    }
  }

  public int SetFormFieldColorCMYK(int Index, double C, double M, double Y, double K) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2524);
    } else {
      return Singletons.SingletonHolder0044.Invoke(nativeDocument.c236f1da6b0ae31de98b270ffc6b121e0, this.sessionId, Index, C, M, Y, K);
    }
  }

  public int SetFormFieldColorSep(int Index, string ColorName, double Tint) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2528);
    } else {
      return Singletons.InstanceHolder0553.Invoke(nativeDocument.c286abce491288d025f409f0afdc8e6a5, this.sessionId, Index, ColorName, Tint);
    }
  }

  /// <summary>
  /// Comb, NoExport, Printable, ReadOnly and Required take an int rather than a bool, so any
  /// nonzero or negative value reaches the callee as given.
  /// </summary>
  public int SetFormFieldComb(int Index, int Comb) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2532);
    } else {
      return Singletons.InstanceHolder0912.Invoke(nativeDocument.c11c0141c24c29344358a75fb5eb36a32, this.sessionId, Index, Comb);
    }
  }

  public int SetFormFieldDefaultValue(int Index, string NewDefaultValue) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2536);
    } else {
      return Singletons.InstanceHolder0313.Invoke(nativeDocument.cfa8034afd4717c7389dc43948b94b856, this.sessionId, Index, NewDefaultValue);
    }
  }

  public int SetFormFieldDescription(int Index, string NewDescription) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2540);
    } else {
      return Singletons.InstanceHolder0313.Invoke(nativeDocument.c24159d5b1b609c437a06fde7807a7b23, this.sessionId, Index, NewDescription);
    }
  }

  public int SetFormFieldFlags(int Index, int NewFlags) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2544);
    } else {
      return Singletons.InstanceHolder0912.Invoke(nativeDocument.cd8bbab508d54062cc827c99b329a7fa8, this.sessionId, Index, NewFlags);
    }
  }

  /// <summary>
  /// FontIndex and the StandardFontID of SetFormFieldStandardFont are plain ints through the same
  /// holder. Passing one where the other is meant compiles.
  /// </summary>
  public int SetFormFieldFont(int Index, int FontIndex) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2548);
    } else {
      return Singletons.InstanceHolder0912.Invoke(nativeDocument.caaebb0180cecd01462caf9fe3899a1d7, this.sessionId, Index, FontIndex);
    }
  }

  public int SetFormFieldHighlightMode(int Index, int NewMode) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2552);
    } else {
      return Singletons.InstanceHolder0912.Invoke(nativeDocument.c47c4e6cdb6c507cdc7c67f3de2476217, this.sessionId, Index, NewMode);
    }
  }

  /// <summary>
  /// CaptureID is forwarded as a bare int. Whether it refers to anything is decided by the callee.
  /// </summary>
  public int SetFormFieldIcon(int Index, int IconType, int CaptureID) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2556);
    } else {
      return Singletons.InstanceHolder1432.Invoke(nativeDocument.c96dda76c3c72322de04e6393cfd587ac, this.sessionId, Index, IconType, CaptureID);
    }
  }

  /// <summary>
  /// InstanceHolder0742 takes five ints after Index. Scale, HorizontalShift and VerticalShift are
  /// whole numbers, so fractional values cannot be expressed through this signature.
  /// </summary>
  public int SetFormFieldIconStyle(int Index, int Placement, int Scale, int ScaleType, int HorizontalShift, int VerticalShift) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2560);
    } else {
      return Singletons.InstanceHolder0742.Invoke(nativeDocument.c4f4209c3d2e6d73f41b3f3feae70d610, this.sessionId, Index, Placement, Scale, ScaleType, HorizontalShift, VerticalShift);
    }
  }

  public int SetFormFieldMaxLen(int Index, int NewMaxLen) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2564);
    } else {
      return Singletons.InstanceHolder0912.Invoke(nativeDocument.c6fada10018ea35ac7f2ccbcf93219195, this.sessionId, Index, NewMaxLen);
    }
  }

  public int SetFormFieldNoExport(int Index, int NoExport) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2568);
    } else {
      return Singletons.InstanceHolder0912.Invoke(nativeDocument.c06d6123e15b0c7d169f9156ff08ed819, this.sessionId, Index, NoExport);
    }
  }

  public int SetFormFieldOptional(int Index, int OptionalContentGroupID) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2572);
    } else {
      return Singletons.InstanceHolder0912.Invoke(nativeDocument.c2ec7ec19f1699690f150739016f134b5, this.sessionId, Index, OptionalContentGroupID);
    }
  }

  /// <summary>
  /// NewPage is passed as given, and no page count is consulted here.
  /// </summary>
  public int SetFormFieldPage(int Index, int NewPage) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2576);
    } else {
      return Singletons.InstanceHolder0912.Invoke(nativeDocument.c014db05c31774a426095a79eb3dc52fe, this.sessionId, Index, NewPage);
    }
  }

  public int SetFormFieldPrintable(int Index, int Printable) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2580);
    } else {
      return Singletons.InstanceHolder0912.Invoke(nativeDocument.cb21d9c4c49a2164fa045198b641d986a, this.sessionId, Index, Printable);
    }
  }

  public int SetFormFieldReadOnly(int Index, int ReadOnly) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2584);
    } else {
      return Singletons.InstanceHolder0912.Invoke(nativeDocument.c0f3d7c222a4ad0a063bdd552d04600d8, this.sessionId, Index, ReadOnly);
    }
  }

  public int SetFormFieldRequired(int Index, int Required) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2588);
    } else {
      return Singletons.InstanceHolder0912.Invoke(nativeDocument.caaa68c997b68cb4d20ffe931c9700ff0, this.sessionId, Index, Required);
    }
  }

  public int SetFormFieldResetAction(int Index, string ActionType) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2592);
    } else {
      return Singletons.InstanceHolder0313.Invoke(nativeDocument.c2b2b96b376f0fa4e67b94e7586d3afba, this.sessionId, Index, ActionType);
    }
  }

  /// <summary>
  /// Key and NewValue travel through SingletonHolder1326, which SetFormFieldSubmitAction also uses
  /// for ActionType and Link.
  /// </summary>
  public int SetFormFieldRichTextString(int Index, string Key, string NewValue) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2596);
    } else {
      return Singletons.SingletonHolder1326.Invoke(nativeDocument.c22fbc5cddc5c6b67069a9cfc49105dad, this.sessionId, Index, Key, NewValue);
    }
  }

  /// <summary>
  /// Angle can be any int, so 45 or -90 is forwarded as is without rounding to a multiple of 90.
  /// </summary>
  public int SetFormFieldRotation(int Index, int Angle) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2600);
    } else {
      return Singletons.InstanceHolder0912.Invoke(nativeDocument.cb33e80eec26f11e6ce1ea94396807321, this.sessionId, Index, Angle);
    }
  }

  public int SetFormFieldSignatureImage(int Index, int ImageID, int Options) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2604);
    } else {
      return Singletons.InstanceHolder1432.Invoke(nativeDocument.ca9df876b5ad2abba165682e9c4fb8bb0, this.sessionId, Index, ImageID, Options);
    }
  }

  public int SetFormFieldStandardFont(int Index, int StandardFontID) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2608);
    } else {
      return Singletons.InstanceHolder0912.Invoke(nativeDocument.c7b652bb37d434484c2e2434b8b62ca40, this.sessionId, Index, StandardFontID);
    }
  }

  public int SetFormFieldSubmitAction(int Index, string ActionType, string Link) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2612);
    } else {
      return Singletons.SingletonHolder1326.Invoke(nativeDocument.c58cf351412d85415b3be7999954542ae, this.sessionId, Index, ActionType, Link);
    }
  }

  /// <summary>
  /// Adds Flags after Link and switches to SingletonHolder862. With nativeDocument null, it returns
  /// the value for key 2616, the last key in this file.
  /// </summary>
  public int SetFormFieldSubmitActionEx(int Index, string ActionType, string Link, int Flags) {
    if (nativeDocument == null) {
      return Singletons.ResourceReader.ReadInt32(2616);
    } else {
      return Singletons.SingletonHolder862.Invoke(nativeDocument.c88d0811daf1fc1faf968c8a9d6b68ca9, this.sessionId, Index, ActionType, Link, Flags);
    }
  }
}
}
