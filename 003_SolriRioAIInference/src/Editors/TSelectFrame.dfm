object SelectFrame: TSelectFrame
  object gbSelections: TGroupBox
    Align = alClient
    object mmSelectText: TMemo
      Align = alTop
      ReadOnly = True
    end
    object Splitter1: TSplitter
      Align = alTop
    end
    object Panel1: TPanel
      Align = alClient
      object Panel2: TPanel
        Align = alLeft
        object lblSelectDirections: TLabel
          Align = alTop
          Caption = 'Check the items to use; select one to edit it.'
        end
        object clbSelections: TCheckListBox
          Align = alClient
          Style = lbOwnerDrawFixed
        end
      end
      object Splitter2: TSplitter
        Align = alLeft
      end
      object Panel3: TPanel
        Align = alClient
        object mmSelectDesc: TMemo
          Align = alClient
          ReadOnly = True
        end
      end
      object Panel4: TPanel
        Align = alBottom
        object btnSkip: TButton
          Caption = '&Skip'
        end
      end
    end
  end
end
