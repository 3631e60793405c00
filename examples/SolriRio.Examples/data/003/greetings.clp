; the design-time state of InferenceEngine1 in the 003 example: people, no rules yet
; (the engine's demo build reads constructs of up to 25 tokens)
(deftemplate person
   (slot name (type SYMBOL)))

(deffacts people
   (person (name Ann))
   (person (name Bob)))
