/*
 * Holds an ordered list of drawable items for one page and exposes it through the IList members.
 * It saves that list to a keyed binary file and loads it back, and it replays the list onto a
 * drawing context in fixed layers. Load reads a header and then calls ReadItem once per item.
 * ReadItem picks a factory by a type byte, lets derived classes react through the OnField hooks,
 * and adds accepted items to the same list that Draw, DrawAt, RenderAt, UpdateFields and Save
 * walk. The static SetPageOrientation event is shared by every instance and is raised between
 * layers in DrawAt and RenderAt.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;

namespace A {
  /// <summary>
  /// Derived classes must supply the twelve factory methods below, because ReadItem calls them to
  /// create most of the item types it reads.
  /// </summary>
  public abstract class ICX : MarshalByRefObject, IDataParameterCollection, IList {
    /// <summary>
    /// Signature of SetPageOrientation handlers: they receive the drawing context and the Landscape
    /// flag of the instance being drawn.
    /// </summary>
    public delegate void TCX( OSX drwCtxt, bool isLandscape );
    /// <summary>
    /// Factory mapping used by ReadItem: MZ for type byte 3, UZ 4, FZ 5, XZ 6, GZ 7, QZ 8, LZ 9, JZ
    /// 11, BZ 14, WZ 15, DZ 16 and TZ 17. Each returned object is then filled from the file by its
    /// WG call.
    /// </summary>
    protected abstract MCX MZ();
    protected abstract FCX UZ();
    protected abstract NCX FZ();
    protected abstract JCX XZ();
    protected abstract GCX GZ();
    protected abstract ACX QZ();
    protected abstract XCX LZ();
    protected abstract QCX JZ();
    protected abstract DCX BZ();
    protected abstract UCX WZ();
    protected abstract BCX DZ();
    protected abstract WCX TZ();
    /// <summary>
    /// Static backing delegate, so handlers are shared by all instances; only the add and remove
    /// accessors below write it.
    /// </summary>
    private static TCX setPageOrientation;
		public static event TCX SetPageOrientation {
			// Lock-free add: combine onto a snapshot and publish it with CompareExchange. If
			// another thread changed the field in between, the returned value differs from the
			// snapshot and the loop retries with the newer chain, so no concurrent subscription is
			// lost.
			add {
				TCX prevHandler;
				TCX curHandler = setPageOrientation;
				do {
					prevHandler = curHandler;
					TCX newHandler =  (TCX) Delegate.Combine( prevHandler, value );
					curHandler = System.Threading.Interlocked.CompareExchange( ref setPageOrientation, newHandler, prevHandler );
				} while ( curHandler != prevHandler );
			}
			// Same retry loop as add, but using Delegate.Remove; removing a handler that is not
			// subscribed leaves the chain unchanged.
			remove {
				TCX prevHandler;
				TCX curHandler = setPageOrientation;
				do {
					prevHandler = curHandler;
					TCX newHandler =  (TCX) Delegate.Remove( prevHandler, value );
					curHandler = System.Threading.Interlocked.CompareExchange( ref setPageOrientation, newHandler, prevHandler );
				} while ( curHandler != prevHandler );
			}
		}
    /// <summary>
    /// Backing list for every IList member. It is also the item sequence that Draw, DrawAt,
    /// RenderAt, Save and the field methods walk in index order, and Load replaces it with a new
    /// list.
    /// </summary>
    protected ArrayList drawElements;
    protected int versionNumber;
    protected int pageHeight;
    protected bool tallPage;
    public bool Landscape;
    protected bool totalPage;
    protected int leftMargin;
    protected int rightMargin;
    protected int topMargin;
    protected int bottomMargin;
    /// <summary>
    /// Type bytes of the last two items passed through ReadItem; they are updated even when the
    /// byte matched no case.
    /// </summary>
    private int lastItemType, previousItemType;
    /// <summary>
    /// Gate checked by DrawAt and RenderAt: the event is raised only when this is true and at least
    /// one handler is subscribed.
    /// </summary>
    public static bool setPageOrientationHandlerExists = false;
    /// <summary>
    /// Write stores this value in the header, and Load throws if a file holds a different value.
    /// </summary>
    protected static string drawFileVersionInfo = MHX.K( 3218 );      
    /// <summary>
    /// Copies the margins and Landscape into netDraw and appends this instance's items to netDraw's
    /// existing list; page height, version, tallPage and totalPage are not copied. FSX and GSX
    /// items are replaced by the result of their YG call, and every other item is added as the same
    /// object to both lists.
    /// </summary>
    protected void CopyInto( ICX netDraw ) {
      netDraw.Landscape = Landscape;
      netDraw.leftMargin = leftMargin;
      netDraw.rightMargin = rightMargin;
      netDraw.topMargin = topMargin;
      netDraw.bottomMargin = bottomMargin;
      foreach ( object element in drawElements ) {
      	object copyElement;
        FSX controlJob = element as FSX;
        if ( controlJob != null )
          copyElement = controlJob.YG();
        else {
        	GSX repeat = element as GSX;
        	if ( repeat != null )
        		copyElement = repeat.YG();
        	else
        		copyElement = element;
        }
        netDraw.Add( copyElement );        
      }
    }
        
    public int PageHeight {
      get { return pageHeight; } 
    }

    public bool TallPage {
      get { return tallPage; }
      set { tallPage = value; }
    }

    public bool PageLandscape {
			get { return Landscape; }
			set { Landscape = value; }
		}
  	
    public bool TotalPage {
      get { return totalPage; }
      set { totalPage = value; }
    }

    public int VersionNumber {
      get { return versionNumber; }
    }

    public int LeftMargin {
			get { return leftMargin; }
			set { leftMargin = value; }
		}
		
		public int RightMargin {
			get { return rightMargin; }
			set { rightMargin = value; }
		}

		public int TopMargin {
			get { return topMargin; }
			set { topMargin = value; }
		}
		
		public int BottomMargin {
			get { return bottomMargin; }
			set { bottomMargin = value; }
		}

		/// <summary>
		/// These IList and ICollection members forward directly to drawElements, so their indexes
		/// and exceptions are those of ArrayList.
		/// </summary>
		public void CopyTo( Array array, int index ) {
			drawElements.CopyTo( array, index );
		}

		public int Count {
			get { return drawElements.Count; }
		}

		public bool IsSynchronized {
			get { return drawElements.IsSynchronized; }
		}

		public object SyncRoot {
			get { return drawElements.SyncRoot; }
		}

		public IEnumerator GetEnumerator() {
			return drawElements.GetEnumerator();
		}

		public int Add( object value ) {
			return drawElements.Add( value );
		}

		public void Clear() {
			drawElements.Clear();
		}

		public bool Contains( object value ) {
			return drawElements.Contains( value );
		}

		public int IndexOf( object value ) {
			return drawElements.IndexOf( value );
		}

		public void Insert( int index, object value ) {
			drawElements.Insert( index, value );
		}

		public void Remove( object value ) {
			drawElements.Remove( value );
		}

		public void RemoveAt( int index ) {
			drawElements.RemoveAt( index );
		}

		public bool IsFixedSize {
			get { return drawElements.IsFixedSize; }
		}

		public bool IsReadOnly {
			get { return drawElements.IsReadOnly; }
		}

		public object this[ int index ] {
			get {
				return drawElements[index];
			}
			set {
				drawElements[index] = value;
			}
		}
		
		public bool Contains( string parameterName ) {
			return true;
		}
		
		public int IndexOf( string parameterName ) {
			return 0;
		}

		public void RemoveAt( string parameterName ) {
		}
		
		public object this[ string parameterName] {
			get {
				return null;
			}
			set {
			}
		}

    /// <summary>
    /// Replays items in layers chosen by the value of AQ(). The order is KSX.OU items (skipped on
    /// the first page), then CU, then HU, then MF, then every item whose AQ() is none of those
    /// five, and KSX.KF items last. Each pass calls OG with the context cast to ZSX, so a non-KSX
    /// element or a non-ZSX context throws inside a try and is ignored.
    /// </summary>
    public virtual void Draw( OSX drwCtxt, bool firstPage ) {
      KSX job = null;
      // This try wraps the whole OU pass, so one failing item ends that pass; the later passes
      // catch per item and continue with the next one.
      if ( !firstPage )
        try {
          foreach ( object ilist in drawElements ) {
            job = ( KSX ) ilist;
            if ( job.AQ() == KSX.OU )
              job.OG( ( ZSX ) drwCtxt );
          }
        } catch ( Exception ) {
        }
      foreach ( object ilist in drawElements )
        try {
          job = ( KSX ) ilist;
          if ( job.AQ() == KSX.CU )
            job.OG( ( ZSX ) drwCtxt );          
        } catch ( Exception ) {
        }
      foreach ( object ilist in drawElements )
        try {
          job = ( KSX ) ilist;
          if ( job.AQ() == KSX.HU )
            job.OG( ( ZSX ) drwCtxt );
        } catch ( Exception ) {
        }
      foreach ( object ilist in drawElements )
        try {
          job = ( KSX ) ilist;
          if ( job.AQ() == KSX.MF )
            job.OG( ( ZSX ) drwCtxt );
        } catch ( Exception ) {
        }
      foreach ( object ilist in drawElements )
        try {
          job = ( KSX ) ilist;
          if ( job.AQ() != KSX.OU &&
              job.AQ() != KSX.CU &&
              job.AQ() != KSX.HU &&
              job.AQ() != KSX.MF &&
              job.AQ() != KSX.KF ) {
            job.OG( ( ZSX ) drwCtxt );
          }
        } catch ( Exception ) {
        }
      foreach ( object ilist in drawElements )
        try {
          job = ( KSX ) ilist;
          if ( job.AQ() == KSX.KF )
            job.OG( ( ZSX ) drwCtxt );
        } catch ( Exception ) {
        }
    }
    
    /// <summary>
    /// Draws through RG with the given offsets, in this order: VSX items, the page-orientation
    /// event, USX items, every item that is none of VSX, USX or QSX, and QSX items last. Each
    /// item's failure is caught on its own, so one bad item never stops the others.
    /// </summary>
    public void DrawAt( OSX drwCtxt, int xoffset, int yoffset ) {
      foreach ( object ilist in drawElements )
        try {
          if ( ilist is VSX )
            ( ( KSX ) ilist ).RG( drwCtxt, xoffset, yoffset );
        } catch ( Exception ) {
        }
      // Raised after the VSX layer and before the USX layer with this instance's Landscape flag; a
      // handler that throws is ignored and drawing continues.
      try {
		    if ( setPageOrientationHandlerExists && setPageOrientation != null )
		      setPageOrientation( drwCtxt, Landscape );
			} catch ( Exception ) {
			}
      foreach ( object ilist in drawElements )
        try {
          if ( ilist is USX )
            ( ( KSX ) ilist ).RG( drwCtxt, xoffset, yoffset );
        } catch ( Exception ) {
        }
      foreach ( object ilist in drawElements )
        try {
          if ( !( ilist is VSX ) &&
              !( ilist is USX ) &&
              !( ilist is QSX ) ) {
            ( ( KSX ) ilist ).RG( drwCtxt, xoffset, yoffset );
          }
        } catch ( Exception ) {
        }
      foreach ( object ilist in drawElements )
        try {
          if ( ilist is QSX )
            ( ( KSX ) ilist ).RG( drwCtxt, xoffset, yoffset );
        } catch ( Exception ) {
        }
    }

    /// <summary>
    /// Same layer order as DrawAt, but calls VQ instead of RG on each item.
    /// </summary>
    public void RenderAt( OSX drwCtxt, int xoffset, int yoffset ) {
      foreach ( object ilist in drawElements )
        try {
          if ( ilist is VSX )
            ( ( KSX ) ilist ).VQ( drwCtxt, xoffset, yoffset );
        } catch ( Exception ) {
        }
      try {
        if ( setPageOrientationHandlerExists && setPageOrientation != null )
          setPageOrientation( drwCtxt, Landscape );
      } catch ( Exception ) {
      }
      foreach ( object element in drawElements )
        try {
          if ( element is USX )
            ( ( KSX ) element ).VQ( drwCtxt, xoffset, yoffset );
        } catch ( Exception ) {
        }
      foreach ( object element in drawElements )
        try {
          bool layered = element is VSX || element is USX || element is QSX;
          if ( !layered )
            ( ( KSX ) element ).VQ( drwCtxt, xoffset, yoffset );
        } catch ( Exception ) {
        }
      foreach ( object element in drawElements )
        try {
          if ( element is QSX )
            ( ( KSX ) element ).VQ( drwCtxt, xoffset, yoffset );
        } catch ( Exception ) {
        }
    }

    /// <summary>
    /// Calls ML on each SSX item in list order and skips all other items.
    /// </summary>
    public void UpdateFields() {
      foreach ( object ilist in drawElements ) {
        SSX netJob = ilist as SSX;
        if ( netJob != null ) {
          netJob.ML();
        }
      }
    }
        
    /// <summary>
    /// Same walk as UpdateFields() but passes settings to each ML call.
    /// </summary>
    public void UpdateFields( TaxEngineManager settings ) {
    	foreach ( object ilist in this.drawElements ) {
    		SSX netJob = ilist as SSX;
        if ( netJob != null ) {
          netJob.ML( settings );
        }
      }
    }
        
    /// <summary>
    /// Calls BL on each SSX item and leaves non-SSX items alone.
    /// </summary>
    public void ResetFields() {
      foreach ( object ilist in drawElements ) {
        SSX netJob = ilist as SSX;
        if ( netJob != null ) {
          netJob.BL();
        }      
      }
    }
    
    /// <summary>
    /// An existing target marked read-only raises ApplicationException before anything is written;
    /// otherwise the target is copied to the backup path, overwriting an earlier backup. The backup
    /// is deleted only after K and A have run, so an exception while writing leaves the backup in
    /// place.
    /// </summary>
    public void Save( string drawFilePath ) {
      string backupPath = drawFilePath + MHX.K( 2880 );
      if ( System.IO.File.Exists( drawFilePath ) ) {
        if ( ( System.IO.File.GetAttributes( drawFilePath ) & System.IO.FileAttributes.ReadOnly ) == System.IO.FileAttributes.ReadOnly )
          throw new System.ApplicationException( MHX.K( 2891 ) + drawFilePath + MHX.K( 2902 ) );
        else
          System.IO.File.Copy( drawFilePath, backupPath, true );
      }
      // FileMode.Create truncates an existing file, which is why the backup copy above must come
      // first.
      SCX myCtxt = new SCX( new System.IO.BinaryWriter( new System.IO.FileStream( drawFilePath, System.IO.FileMode.Create ) ) );
      Write( myCtxt );
      myCtxt.K();
      myCtxt.A();
      if ( System.IO.File.Exists( backupPath ) )
         System.IO.File.Delete( backupPath );
    }

    /// <summary>
    /// The header keys and their order must match what Load reads, key by key. Each item follows as
    /// its AQ() value written by M, then the item's own BG output, then a U call; items whose RB is
    /// true are not written.
    /// </summary>
    private void Write( RSX outFile ) {
      outFile.Q();
      outFile.N( MHX.K( 2929 ), drawFileVersionInfo );
      outFile.N( MHX.K( 2944 ), System.DateTime.Now.ToString() );
      outFile.N( MHX.K( 2953 ), pageHeight );
      outFile.N( MHX.K( 2974 ), versionNumber );
      outFile.N( MHX.K( 2997 ), leftMargin );
      outFile.N( MHX.K( 3022 ), rightMargin );
      outFile.N( MHX.K( 3047 ), topMargin );
      outFile.N( MHX.K( 3070 ), bottomMargin );
      string attributes;
      // Landscape takes precedence over tallPage, and a page that is neither gets MHX.K( 248 );
      // totalPage then appends MHX.K( 616 ), which Load splits off again.
      if ( Landscape )
        attributes = MHX.K( 3095 );
      else if ( tallPage )
        attributes = MHX.K( 245 );
      else
        attributes = MHX.K( 248 );
      if ( totalPage )
        attributes += MHX.K( 616 );      
      outFile.N( MHX.K( 3098 ), attributes );
      outFile.N( MHX.K( 3117 ), drawElements.Count );
      outFile.L();
      foreach ( object anObject in drawElements ) {
        KSX drawComm = anObject as KSX;
        if ( drawComm != null )
          if ( !drawComm.RB ) {
            outFile.M( drawComm.AQ() );
            drawComm.BG( outFile );
            outFile.U();
          }
      }
    }

    /// <summary>
    /// Reads the header in the order Write produced it and rejects a file whose version value
    /// differs from drawFileVersionInfo. It then rebuilds state and reads itemCount items through
    /// ReadItem, passing pages as ReadItem's options. The path first has MHX.K( 3148 ) replaced by
    /// MHX.K( 3151 ), and the file is opened read-only with FileShare.Read.
    /// </summary>
    public void Load( string drawFilePath, TaxEngineManager lineSettings, int pages ) {
      System.IO.BinaryReader inFile = new System.IO.BinaryReader( new System.IO.FileStream( drawFilePath.Replace( MHX.K( 3148 ), MHX.K( 3151 ) ), System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read ) );
      SCX fileReader = new SCX( inFile );
      if ( !fileReader.W( MHX.K( 2929 ) ).Equals( drawFileVersionInfo ) )
        throw new System.Exception( MHX.K( 3154 ) );
      // The stored time must still be read to keep the reader in step with the header order.
      string usageTime = fileReader.W( MHX.K( 2944 ) );
      int pageHeight = fileReader.O( MHX.K( 2953 ) );
      int versionNumber = fileReader.O( MHX.K( 2974 ) );
      int leftMargin = fileReader.O( MHX.K( 2997 ) );
      int rightMargin = fileReader.O( MHX.K( 3022 ) );
      int topMargin = fileReader.O( MHX.K( 3047 ) );
      int bottomMargin = fileReader.O( MHX.K( 3070 ) );
      string attributes = fileReader.W( MHX.K( 3098 ) );
      bool totalPageAttribute = false;
      // A two-character value carries the total-page mark as its second character. If that
      // character matches MHX.K( 616 ), TotalPage is set; in either case only the first character
      // is kept for the landscape and tall-page checks.
      if ( attributes.Length == 2 ) {
        if ( attributes.Substring( 1 ).Equals( MHX.K( 616 ) ) )
          totalPageAttribute = true;
        attributes = attributes.Substring( 0, 1 );
      }
      int itemCount = fileReader.O( MHX.K( 3117 ) );
      this.pageHeight = pageHeight;
      this.versionNumber = versionNumber;
      tallPage = attributes.Equals( MHX.K( 245 ) );
      // The list is replaced, so items already held are discarded and ReadItem appends to an empty
      // list.
      drawElements = new ArrayList();
      TotalPage = totalPageAttribute;
      Landscape = attributes.Equals( MHX.K( 3095 ) );
      this.leftMargin = leftMargin;
      this.rightMargin = rightMargin;
      this.topMargin = topMargin;
      this.bottomMargin = bottomMargin;
      // Running number for field-type items across the whole file; ReadItem raises it for each
      // such item, and a PCX item may raise it further through WG.
      int fieldCounter = 1;
      // ReadItem may raise drItemsIndex by the number of entries in a PCX item's BJ, so those
      // entries count against itemCount. For example, itemCount 10 with a PCX at index 2 holding 3
      // entries moves the index to 5, and the loop continues at 6. An exception moves on to the
      // next index.
      for ( int drItemsIndex = 0; drItemsIndex < itemCount; drItemsIndex++ )
        try {
          KSX drawObj = ReadItem( lineSettings, pages, fileReader, attributes, ref fieldCounter, ref drItemsIndex );
        } catch ( Exception ) {
        }
      inFile.Close();
    }

    /// <summary>
    /// Hooks for derived classes, all empty here. OnFieldRead receives each field-type item and its
    /// running number before WG fills it. OnFieldAttributes receives the page attribute string for
    /// types 11, 12 and 16. OnFieldDropped receives SSX items that are not kept.
    /// </summary>
    protected virtual void OnFieldRead( SSX nfCommand, int itemCntr ) {
		}
		
		protected virtual void OnFieldDropped( SSX nfCommand ) {
		}
		
		protected virtual void OnFieldAttributes( SSX nfCommand, string attributes ) {
		}
		
		/// <summary>
		/// Reads one type byte, creates the matching item, fills it from inFile and adds it to the
		/// list when its TL is true. Types 3 to 21 are handled except 20; any other byte returns
		/// null without reading further here, but lastItemType still takes the byte.
		/// </summary>
		internal KSX ReadItem( TaxEngineManager trace, int options, SCX inFile, string attributes, ref int fieldCounter, ref int itemIndex ) {
      KSX nfCommand = null;
      byte itemType = inFile.T( MHX.K( 3191 ) );
      switch ( itemType ) {
        case 3:
          nfCommand = MZ();
          break;
        case 4:
          nfCommand = UZ();
          break;
        case 5:
          nfCommand = FZ();
          break;
        case 6:
        	JCX xI = XZ();
          // fieldCounter is post-incremented, so with Load starting it at 1 the first field item
          // gets 1 and the next gets 2.
          OnFieldRead( xI, fieldCounter++ );
          nfCommand = xI;
          break;
        case 7:
        	GCX gI = GZ();
          OnFieldRead( gI, fieldCounter++ );
          nfCommand = gI;
          break;
        case 8:
        	ACX qI = QZ();
          OnFieldRead( qI, fieldCounter++ );
          nfCommand = qI;
          break;
        case 9:
          XCX lI = LZ();
          OnFieldRead( lI, fieldCounter++ );
          nfCommand = lI;
          break;
        case 10:
        	RCX iI = new RCX();
          OnFieldRead( iI, fieldCounter++ );
          nfCommand = iI;
          break;
        case 11:
          QCX cI = JZ();
          OnFieldAttributes( cI, attributes );
          OnFieldRead( cI, fieldCounter++ );
          nfCommand = cI;
          break;
        case 12:
        	TSX kI = new TSX();
          OnFieldAttributes( kI, attributes );
          OnFieldRead( kI, fieldCounter++ );
          nfCommand = kI;
          break;
        case 13:
          nfCommand = new DSX();
          break;
        case 14:
          nfCommand = BZ();
          break;
        case 15:
          nfCommand = WZ();
          break;
        case 16:
          BCX dI = DZ();
          OnFieldAttributes( dI, attributes );
          OnFieldRead( dI, fieldCounter++ );
          nfCommand = dI;
          break;
        case 17:
          WCX wI = TZ();
          OnFieldRead( wI, fieldCounter++ );
          nfCommand = wI;
          break;
        case 18:
          nfCommand = new GSX();
          break;
        case 19:
        	YSX hI = new YSX();
          OnFieldRead( hI, fieldCounter++ );
          nfCommand = hI;
          break;
        case 21:
          nfCommand = new PCX();
          break;
      }
      if ( nfCommand != null ) {
      	SSX nfc = nfCommand as SSX;
        if ( nfc != null )
          nfc.UD = trace;
        if ( nfCommand is PCX ) {
          PCX tileCommand = nfCommand as PCX;
          // A PCX reads its own contents with the full context, including this instance and
          // fieldCounter. The caller's item index is then advanced by its BJ count so that Load's
          // loop counts those entries as read.
          tileCommand.WG( trace, options, inFile, attributes, this, ref fieldCounter );
          itemIndex = itemIndex + tileCommand.BJ.Count;
        } else
          nfCommand.WG( inFile );
        // TL decides whether the item is kept; a kept SSX item also records options in VD before
        // it is added.
        if ( nfCommand.TL ) {
          if ( nfc != null )
            nfc.VD = options;
          Add( nfCommand );
        } else {
        	if ( nfc != null )
          	OnFieldDropped( nfc );
      	}
      }
      this.previousItemType = lastItemType;
      lastItemType = itemType;
      return nfCommand;
    }
    
    /// <summary>
    /// Starts with an empty list and with page height, version and margins all zero.
    /// </summary>
    public ICX() : base() {
      drawElements = new ArrayList();            
    }

    /// <summary>
    /// Sets page shape and version; the margins stay zero and Landscape stays false until set.
    /// </summary>
    public ICX( bool new_tallPage, int new_pageHeight, int new_versionNumber ) {
      pageHeight = new_pageHeight;
      versionNumber = new_versionNumber;
      tallPage = new_tallPage;
      drawElements = new ArrayList();
    }
  }
}
